/*
 * Backs a web page that enters, updates or shows a TDS challan and spreads a challan amount across
 * per-employee distribution rows. Each request builds a C_Default controller around the page and
 * an M_TDSChallan model. The page sends command dictionaries through Load, Create or Update, and
 * the IView members RenderView and Notify receive what comes back; RenderView picks its work by
 * the dictionary's Command key. The distribution rows live in the DataTable from
 * TDSChallanStore.GetDataStore(null): btnDistribute_Click fills them, dgData_UpdateCommand edits
 * one, and Totals sums them for the grid footer and the amount boxes. btnSubmit_Click packs the
 * form into one dictionary and creates or updates the challan according to the text Page_Load put
 * on btnSubmit.
 */
using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;
using EasyPay.Controller;
using EasyPay.Model;
using EasyPay.Utils;
using EasyPay.View;
using EasyPay.Mst;
using Telerik.Web.UI;
using CALDABEX.Model;
using CALDABEX.Model.DAO;
using System.Data;
using CommonFunctions = CALDABEX.Mst.CommonFunctions;
using static CALDABEX.View.ChallanKeys;

namespace CALDABEX.View
{
    /// <summary>
    /// Hash is shared by every method: each one assigns a fresh dictionary before filling it, and
    /// RenderView reassigns it to the dictionary it is handed, so no caller may rely on its earlier
    /// contents.
    /// </summary>
    public class TDSChallan_Add : BasePage, IView
    {
        /// <summary>
        /// Recreated in every Page_Load with this page as its view, so it can only be used after
        /// Page_Load has run in the request.
        /// </summary>
        IController mycontrol;

        protected msg.ActionMessage ActionMessage1;
        protected UpdatePanel UpdatePanel1;
        protected Label Label1;
        protected TextBox txtChallanAmount;
        protected Button btnDistribute;
        protected Button btnEmployeeFilter;
        protected Button btnMonthFilter;
        protected Button btnPaymentFilter;
        protected Panel pnlGrid;
        protected RadGrid dgData;
        protected Panel Panel1;
        protected RadioButton rdoOnline;
        protected RadioButton rdoCash;
        protected RadioButton rdoCheque;
        protected RadioButton rdoDD;
        protected Label lbl;
        protected RadDatePicker txtDateofCheque;
        protected Label lblIncomeTax;
        protected TextBox txtIncomeTax;
        protected Label lblIncomeTaxVal;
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
        protected Label lblEduCessVal;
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
        protected Label lblGrossAmountVal;
        protected RadNumericTextBox ntxtQ1Interest;
        protected RadNumericTextBox ntxtQ1Other;
        protected RadNumericTextBox ntxtQ2Interest;
        protected RadNumericTextBox ntxtQ2Other;
        protected RadNumericTextBox ntxtQ3Interest;
        protected RadNumericTextBox ntxtQ3Other;
        protected RadNumericTextBox ntxtQ4Interest;
        protected RadNumericTextBox ntxtQ4Other;
        protected Button btnCancelTax;
        protected Panel Panel2;
        protected Button btnSubmit;
        protected Button btnCancel;
        protected Button Button1;

        /// <summary>
        /// Decides the mode: "View", AppResources.Update or AppResources.Add. Any other value
        /// leaves btnSubmit with its markup text, and btnSubmit_Click then only acts if that text
        /// equals AppResources.Submit or AppResources.Update.
        /// </summary>
        public string PageType
        {
            get { return QS(AppResources.PageType); }
        }

        /// <summary>
        /// Key of an existing deposit record, sent as AppResources.TDSDepositID when loading
        /// details, when filtering the grid in View mode, and on submit.
        /// </summary>
        public string DepositSalaryID
        {
            get { return QS("depSalaryID"); }
        }
        /// <summary>
        /// TdsYear and TanReg scope the distribution query and the submitted challan; Page_Load
        /// also stores both through BasePage.Window.SetValue on every request.
        /// </summary>
        public string TdsYear
        {
            get { return QS("TdsYear"); }
        }

        public string TanReg
        {
            get { return QS("TanReg"); }
        }

        /// <summary>
        /// Column sums computed by Totals and written into the grid footer; they start at 0 on each
        /// request, so the footer shows 0 when the store is null or empty.
        /// </summary>
        double _SIncomeTax = 0;
        double _SEduCess = 0;
        double _SInterest = 0;
        double _SOtherTax = 0;
        double _STotalTax = 0;
        double _STotalGross = 0;
        double _STotalChallan = 0;


        protected void Page_Load(object sender, EventArgs e)
        {
            // The controller and model must exist before LoadDdl, BindGrid or the detail load
            // below, since all of them go through mycontrol.
            mycontrol = new C_Default(this);
            mycontrol.DataModel = new M_TDSChallan();

            // Client-side hooks: amount boxes get numeric keypress checks, and the cheque and DD
            // radios run a different script on the cheque fields than the online and cash radios.
            btnCancel.Attributes.Add(AppResources.ClientClick, AppResources.CloseWindow);
            txtInterest.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);
            txtOtherTax.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);
            txtIncomeTax.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);
            txtSurcharge.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);
            txtEduCess.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);
            rdoCheque.Attributes.Add(AppResources.ClientClick, AppResources.ChequeEdit);
            rdoDD.Attributes.Add(AppResources.ClientClick, AppResources.ChequeEdit);
            rdoOnline.Attributes.Add(AppResources.ClientClick, AppResources.ClearCheque);
            rdoCash.Attributes.Add(AppResources.ClientClick, AppResources.ClearCheque);

            // The filter and add-bank buttons only run client scripts named by AppResources;
            // BindGrid reads its month, employee and payment filters from session values.
            btnAddBank.Attributes.Add(AppResources.ClientClick, AppResources.BankDispatchClick);
            btnMonthFilter.Attributes.Add(AppResources.ClientClick, AppResources.MonthFilter);
            btnPaymentFilter.Attributes.Add(AppResources.ClientClick, AppResources.PaymentFilterClick);
            btnEmployeeFilter.Attributes.Add(AppResources.ClientClick, AppResources.EmployeeFilter);
            txtFees.Attributes.Add(AppResources.KeypressVal, AppResources.Numeric);

            BasePage.Window.SetValue(this, AppResources.TanRegistrationNumber, TanReg);
            BasePage.Window.SetValue(this, "TdsYear", TdsYear);

            // On the first request the session filters are removed so BindGrid does not start from
            // values left by an earlier visit; then lists and grid are loaded, and Totals(true)
            // fills the cached sums without overwriting the amount boxes.
            if (!IsPostBack)
            {
                EasyPay.Utils.SessionValue.DeleteSessionValue(AppResources.PaymentTypeCode);
                EasyPay.Utils.SessionValue.DeleteSessionValue(AppResources.PaymentFilter);
                EasyPay.Utils.SessionValue.DeleteSessionValue(AppResources.Months);
                EasyPay.Utils.SessionValue.DeleteSessionValue(AppResources.EMployeeSequence);
                EasyPay.Utils.SessionValue.DeleteSessionValue(AppResources.Amount);
                LoadDdl();
                BindGrid();
                Totals(true);
            }


            // View and Update both load the stored challan into the form once, on the first
            // request, after LoadDdl has filled the bank and branch lists. Both give btnSubmit the
            // Update text, which is what makes btnSubmit_Click call Update.
            if (PageType == "View" || PageType == AppResources.Update)
            {
                Hash = new HybridDictionary();
                Hash[AppResources.DBName] = AppResources.FinanceDB;
                Hash[AppResources.Command] = AppResources.ChallanDetForUpdate;
                Hash[AppResources.TDSDepositID] = DepositSalaryID;

                if (!IsPostBack)
                {
                    //Load Controls For Challan Detail

                    mycontrol.Load(Hash);
                }

                SetTextData(btnSubmit, AppResources.Update);
            }
            else if (PageType == AppResources.Add)
            {
                // In Add mode the Submit text routes btnSubmit_Click to CreateChallan.
                SetTextData(btnSubmit, AppResources.Submit);
            }
        }

        /// <summary>
        /// Requests the distribution rows; the answer arrives in RenderView under
        /// SelectChallanDistribution and becomes dgData's DataSource. Month, EmpCode and
        /// PaymentType come from whatever is stored under those session keys, and the deposit id is
        /// added only in View mode, so Update mode sends none.
        /// </summary>
        protected void BindGrid()
        {
            Hash = new HybridDictionary();
            Hash[AppResources.DBName] = AppResources.FinanceDB;
            Hash[AppResources.Command] = AppResources.SelectChallanDistribution;
            Hash[AppResources.TdsYear] = TdsYear;
            Hash[AppResources.TanRegistrationNumber] = TanReg;
            Hash["Month"] = EasyPay.Utils.SessionValue.GetSessionValue(AppResources.Months);
            Hash["EmpCode"] = EasyPay.Utils.SessionValue.GetSessionValue(AppResources.EMployeeSequence);
            Hash["PaymentType"] = EasyPay.Utils.SessionValue.GetSessionValue(AppResources.PaymentTypeCode);
            if (PageType == "View")
            {
                Hash[AppResources.TDSDepositID] = DepositSalaryID;
            }
            mycontrol.Load(Hash);
        }

        /// <summary>
        /// Two separate Load calls, each with its own dictionary, so RenderView is reached once for
        /// the bank list and once for the branch list.
        /// </summary>
        protected void LoadDdl()
        {
            Hash = new HybridDictionary();
            Hash[AppResources.DBName] = AppResources.FinanceDB;
            Hash[AppResources.Command] = AppResources.BankLoadForChallan;
            mycontrol.Load(Hash);

            Hash = new HybridDictionary();
            Hash[AppResources.DBName] = AppResources.FinanceDB;
            Hash[AppResources.Command] = AppResources.DrawnOnnForChallan;
            mycontrol.Load(Hash);
        }
        #region IView Members

        void IView.Initialize()
        {
        }

        /// <summary>
        /// A success result closes the window and shows nothing; any other result goes to
        /// ActionMessage1 with the same text passed as both message arguments.
        /// </summary>
        void IView.Notify(string message, string optional, Enums.Result action, string by)
        {
            if (action == Enums.Result.Success)
            {
                Window.Close(this, AppResources.ClosingWindow);
                return;
            }
            ShowMessage(ActionMessage1, action, message, message, by);
        }

        /// <summary>
        /// Dispatches on the Command value of the received dictionary; a command matching none of
        /// the four branches is ignored. The data itself is always read from
        /// mycontrol.DataModel.DataSource.
        /// </summary>
        void IView.RenderView(object data)
        {
            Hash = (HybridDictionary)data;

            if (Conversion.C.Str(Hash[AppResources.Command]) == AppResources.SelectChallanDistribution)
            {
                DataTable dtable = (DataTable)mycontrol.DataModel.DataSource;
                // A null table is replaced by GetEmptyGridData(dgData) rather than leaving the
                // grid without a source.
                if (dtable == null)
                {
                    dgData.DataSource = GetEmptyGridData(dgData);
                    return;
                }
                dgData.DataSource = dtable;

            }
            else if (Conversion.C.Str(Hash[AppResources.Command]) == AppResources.BankLoadForChallan)
            {
                SetListData(cboBankDepositing, mycontrol.DataModel.DataSource, "BankCode", "BankName");
                // Each combo is filled from its code and name columns, then passed to PreSeedList
                // with the AppResources default entry.
                PreSeedList(cboBankDepositing, false, AppResources.ComboDefault, AppResources.Default);
            }
            else if (Conversion.C.Str(Hash[AppResources.Command]) == AppResources.DrawnOnnForChallan)
            {
                SetListData(cboDrawnOn, mycontrol.DataModel.DataSource, "BranchCode", "BranchName");
                PreSeedList(cboDrawnOn, false, AppResources.ComboDefault, AppResources.Default);
            }
            else if (Conversion.C.Str(Hash[AppResources.Command]) == AppResources.ChallanDetForUpdate)
            {
                //Load Challan 
                DataTable dtable = (DataTable)this.mycontrol.DataModel.DataSource;

                // Only the first row is read, so the command must return at least one row.
                // InstrumentType maps to the radios with the same code pairs btnSubmit_Click
                // writes back: code 1 cash, 2 cheque, 4 DD, 3 online; an unmatched code leaves all
                // four radios as they were.
                if (Conversion.C.Str(dtable.Rows[0]["InstrumentType"]) == AppResources.PaymentTypeCode1)
                {
                    SetBoolData(rdoCash, true);
                }
                else if (Conversion.C.Str(dtable.Rows[0]["InstrumentType"]) == AppResources.PaymentTypeCode2)
                {
                    SetBoolData(rdoCheque, true);
                }
                else if (Conversion.C.Str(dtable.Rows[0]["InstrumentType"]) == AppResources.PaymentTypeCode4)
                {
                    SetBoolData(rdoDD, true);
                }
                else if (Conversion.C.Str(dtable.Rows[0]["InstrumentType"]) == AppResources.PaymentTypeCode3)
                {
                    SetBoolData(rdoOnline, true);
                }


                SetDateTimeData(txtDateofCheque, dtable.Rows[0]["DtOfCheque"]);
                SetDateTimeData(txtDateofDeposit, dtable.Rows[0]["DateOfDeposit"]);

                SetTextData(txtChequeNo, dtable.Rows[0]["ChalNum"]);
                SetTextData(cboChallanType, dtable.Rows[0]["ChallanType"]);
                SetTextData(cboDrawnOn, dtable.Rows[0]["DrawnOn"]);
                SetTextData(cboBankDepositing, dtable.Rows[0]["BankCode"]);
                SetTextData(txtIncomeTax, dtable.Rows[0]["TaxAmt"]);
                SetTextData(txtSurcharge, dtable.Rows[0]["SCharge"]);
                SetTextData(txtEduCess, dtable.Rows[0]["Edn"]);
                SetTextData(txtInterest, dtable.Rows[0]["IntrAmt"]);
                SetTextData(txtOtherTax, dtable.Rows[0]["OtherAmt"]);
                SetTextData(txtGrossAmount, dtable.Rows[0]["GrossAmnt"]);
                SetTextData(txtChallanSerial, dtable.Rows[0]["ChallanSerial"]);
                SetBoolData(chkTransferVoucher, dtable.Rows[0]["TransferVoucher"]);
                SetTextData(txtFees, dtable.Rows[0]["FeeAmt"]);
                SetTextData(ntxtQ1Interest, dtable.Rows[0]["Q1Interest"]);
                SetTextData(ntxtQ2Interest, dtable.Rows[0]["Q2Interest"]);
                SetTextData(ntxtQ3Interest, dtable.Rows[0]["Q3Interest"]);
                SetTextData(ntxtQ4Interest, dtable.Rows[0]["Q4Interest"]);
                SetTextData(ntxtQ1Other, dtable.Rows[0]["Q1Other"]);
                SetTextData(ntxtQ2Other, dtable.Rows[0]["Q2Other"]);
                SetTextData(ntxtQ3Other, dtable.Rows[0]["Q3Other"]);
                SetTextData(ntxtQ4Other, dtable.Rows[0]["Q4Other"]);
                // An empty InterestAccNo leaves cboChallanMinor untouched; otherwise the trimmed
                // text must match an item already in cboChallanMinor, because the result of
                // FindItemByText is used without a check.
                if (Conversion.C.Str(dtable.Rows[0]["InterestAccNo"]) != string.Empty)
                {
                    cboChallanMinor.FindItemByText(Conversion.C.Str(dtable.Rows[0]["InterestAccNo"]).Trim()).Selected = true;
                }

            }
        }


        #endregion
        /// <summary>
        /// Telerik asks for data whenever dgData binds, including after Rebind, so every rebind
        /// reissues the SelectChallanDistribution request with the current session filters.
        /// </summary>
        protected void dgData_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            BindGrid();
        }

        /// <summary>
        /// Applies one row edit to the TDSChallanStore table, not to the database. The row is found
        /// by ChallanDetailID, EmployeeCode and PaymentCode taken from the grid's data keys at the
        /// edited item's index.
        /// </summary>
        protected void dgData_UpdateCommand(object source, GridCommandEventArgs e)
        {
            if (!e.Canceled)
            {
                DataTable dtable = TDSChallanStore.GetDataStore(null);
                GridEditableItem item = (GridEditableItem)e.Item;

                // Find the required datarow index
                int ChallanID = Conversion.C.Int(item.OwnerTableView.DataKeyValues[item.ItemIndex]["ChallanDetailID"]);

                int EmployeeCode = Conversion.C.Int(dgData.MasterTableView.DataKeyValues[item.ItemIndex]["EmployeeCode"]);
                int PaymentCode = Conversion.C.Int(dgData.MasterTableView.DataKeyValues[item.ItemIndex]["PaymentCode"]);


                // The three integer keys are joined into a DataTable filter expression; zero or
                // several matches cancel the edit, so rows with duplicate keys in the store cannot
                // be edited.
                DataRow[] drows = dtable.Select("ChallanDetailID = " + ChallanID + " AND EmployeeCode = " + EmployeeCode + " AND PaymentCode =" + PaymentCode);

                if (drows.Length != 1)
                {
                    e.Canceled = true;
                    return;
                }
                // Retrieve the values from the grid
                System.Collections.Hashtable editableValues = new System.Collections.Hashtable();
                // ExtractValuesFromItem collects the edited values keyed by column name; every key
                // is later written back into the row, so each must be a column of the store table.
                e.Item.OwnerTableView.ExtractValuesFromItem(editableValues, item);

                // A RenderedAmount above the row's Amount is refused outright and the row stays as
                // it was.
                if (Conversion.C.Dbl(drows[0]["Amount"]) < Conversion.C.Dbl(editableValues["RenderedAmount"]))
                {
                    e.Canceled = true;
                    return;
                }
                // rendered amount is changed so calculate the rebate and the tax
                else if (Conversion.C.Dbl(editableValues["RenderedAmount"]) != Conversion.C.Dbl(drows[0]["RenderedAmount"]))
                {
                    // When RenderedAmount differs from the stored one it wins and the split is
                    // rebuilt from it, e.g. 520 gives Rebate round(520 - 500) = 20, EduCess 0 and
                    // TaxAmount 500. Unlike btnDistribute_Click, EduCess is set to 0 here for
                    // every row.
                    editableValues["Rebate"] = RoundTaxVal(Conversion.C.Dbl(editableValues["RenderedAmount"]));
                    editableValues["EduCess"] = 0;
                    editableValues["TaxAmount"] = CommonFunctions.CheckNegative(Conversion.C.Dbl(editableValues["RenderedAmount"]) - Conversion.C.Dbl(editableValues["Rebate"]));
                }
                // Tax is changed so recalculate the rendered amount
                else if (Conversion.C.Dbl(editableValues["RenderedAmount"]) != (Conversion.C.Dbl(editableValues["TaxAmount"]) + Conversion.C.Dbl(editableValues["EduCess"]) + Conversion.C.Dbl(editableValues["Rebate"])))
                {
                    // Otherwise RenderedAmount is kept equal to TaxAmount + EduCess + Rebate, e.g.
                    // an edited TaxAmount of 480 with EduCess 0 and Rebate 20 gives 500; a
                    // consistent, unchanged row passes both checks untouched.
                    editableValues["RenderedAmount"] = Conversion.C.Dbl(editableValues["TaxAmount"]) + Conversion.C.Dbl(editableValues["EduCess"]) + Conversion.C.Dbl(editableValues["Rebate"]);
                }

                // BeginEdit and EndEdit make the column writes one unit: a failing assignment,
                // such as a value the column type rejects, leads to CancelEdit and the row keeps
                // its earlier values.
                drows[0].BeginEdit();
                try
                {
                    foreach (System.Collections.DictionaryEntry entry in editableValues)
                    {
                        // Null grid values are stored as DBNull.Value, the form a DataRow uses for
                        // a missing value.
                        if (entry.Value == null)
                        {
                            drows[0][((string)entry.Key)] = DBNull.Value;
                        }
                        else
                        {
                            drows[0][((string)entry.Key)] = entry.Value;
                        }

                    }
                    drows[0].EndEdit();
                }
                catch (Exception)
                {
                    drows[0].CancelEdit();
                    e.Canceled = true;
                    return;
                }


                // AcceptChanges commits every pending change in the table, not only this row, so
                // no row is left in a Modified state.
                dtable.AcceptChanges();

            }

        }

        /// <summary>
        /// Returns the part of an amount above its 100/104 share, rounded half away from zero to a
        /// whole number: the input rounded to two places is divided by 104, multiplied by 100 and
        /// subtracted from the unrounded input. For 1040 this is 1040 - 1000 = 40; for 520 it is
        /// 20; for 0 it is 0.
        /// </summary>
        double RoundTaxVal(double Tax)
        {
            return Math.Round((Tax - (Math.Round(Tax, 2, MidpointRounding.AwayFromZero) / 104 * 100)), 0, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Spreads the amount in txtChallanAmount over the store rows in table order: each row's
        /// RenderedAmount is CommonFunctions.GetMinimum of the row Amount and what is still left,
        /// and that share is then subtracted from what is left. Each row's Rebate, EduCess and
        /// TaxAmount are then recalculated; a null store skips the loop and only rebinds.
        /// </summary>
        protected void btnDistribute_Click(object sender, EventArgs e)
        {
            DataTable dtable = TDSChallanStore.GetDataStore(null);

            double Amount = Conversion.C.Dbl(txtChallanAmount.Text);
            double TotalTaxAmount = 0;
            double TotalTaxAmount2 = 0;
            double Rebate = 0;
            double Tax = 0;

            if (dtable != null)
            {
                for (int i = 0; i < dtable.Rows.Count; i++)
                {
                    double AmountForEvent = Conversion.C.Dbl(dtable.Rows[i]["Amount"]);

                    Boolean UPSEGovt = Conversion.C.Bool(dtable.Rows[i]["IsPSEGoverment"]);
                    double GrossAmnt = 0;
                    // Rows whose Amount is zero or negative get 0 and do not reduce what remains.
                    if (AmountForEvent > 0)
                    {
                        TotalTaxAmount = CommonFunctions.GetMinimum(AmountForEvent, Amount);
                    }
                    else
                    {
                        TotalTaxAmount = 0;
                    }

                    dtable.Rows[i]["RenderedAmount"] = TotalTaxAmount;
                    Rebate = RoundTaxVal(TotalTaxAmount);

                    Tax = 0;
                    // Only rows flagged IsPSEGoverment get the extra split, where Tax is the part
                    // of the post-rebate amount above its 100/115 share. With 1040 rendered:
                    // Rebate 40, GrossAmnt 1000, Tax round(1000 - 869.57) = 130, TaxAmount 870; a
                    // row without the flag keeps Tax 0 and TaxAmount 1000.
                    if (UPSEGovt)
                    {
                        GrossAmnt = CommonFunctions.CheckNegative(TotalTaxAmount - Rebate);
                        Tax = Math.Round(GrossAmnt - ((GrossAmnt * 100) / 115), MidpointRounding.AwayFromZero);
                    }

                    TotalTaxAmount2 = CommonFunctions.CheckNegative(TotalTaxAmount - Rebate - Tax);
                    dtable.Rows[i]["Rebate"] = Rebate;
                    // The value called Tax here goes into the EduCess column and the rebate into
                    // Rebate; Totals and the footer read those same columns.
                    dtable.Rows[i]["EduCess"] = Tax;
                    dtable.Rows[i]["TaxAmount"] = TotalTaxAmount2;
                    Amount -= TotalTaxAmount;

                }
            }
            // Rebind raises NeedDataSource and the footer's ItemDataBound, which on a postback
            // also refreshes the amount boxes through Totals(false).
            dgData.Rebind();

        }


        /// <summary>
        /// Only the footer is handled: the sums are recomputed on each bind and every column's
        /// footer shows its cached total, e.g. the Rebate column shows _SOtherTax and DeSigNo shows
        /// _STotalTax.
        /// </summary>
        protected void dgData_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item.ItemType == GridItemType.Footer)
            {
                // On the first request this passes true, so amounts filled by the detail load keep
                // their values; on postbacks the boxes are overwritten from the grid sums unless
                // the page is in View mode.
                Totals(!IsPostBack);

                GridFooterItem footerItem = (GridFooterItem)e.Item;
                footerItem["RenderedAmount"].Text = Conversion.C.Str(_STotalChallan);
                footerItem["TaxAmount"].Text = Conversion.C.Str(_SIncomeTax);
                footerItem["EduCess"].Text = Conversion.C.Str(_SEduCess);
                footerItem["Rebate"].Text = Conversion.C.Str(_SOtherTax);
                footerItem["Amount"].Text = Conversion.C.Str(_STotalGross);
                footerItem["DeSigNo"].Text = Conversion.C.Str(_STotalTax);
                footerItem["RevMonth"].Text = Conversion.C.Str(_SInterest);
            }
        }


        protected void dgData_DataBound(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sums seven store columns into the _S fields; a null or empty store changes nothing, so
        /// the fields stay 0.
        /// </summary>
        protected void Totals(bool pageload)
        {
            DataTable dtable = TDSChallanStore.GetDataStore(null);
            if (dtable != null && dtable.Rows.Count > 0)
            {
                _SIncomeTax = Conversion.C.Dbl(dtable.Compute("Sum(TaxAmount)", ""));
                _SEduCess = Conversion.C.Dbl(dtable.Compute("Sum(EduCess)", ""));
                _SOtherTax = Conversion.C.Dbl(dtable.Compute("Sum(Rebate)", ""));
                _STotalTax = Conversion.C.Dbl(dtable.Compute("Sum(DeSigNo)", ""));
                _STotalGross = Conversion.C.Dbl(dtable.Compute("Sum(Amount)", ""));
                _SInterest = Conversion.C.Dbl(dtable.Compute("Sum(RevMonth)", ""));
                _STotalChallan = Conversion.C.Dbl(dtable.Compute("Sum(RenderedAmount)", ""));

                // Outside View mode and after the first request the form follows the grid:
                // txtIncomeTax gets Sum(TaxAmount), txtSurcharge Sum(EduCess), txtEduCess
                // Sum(Rebate), and txtGrossAmount adds those three to the fee, interest and
                // other-tax boxes. With sums 870, 130 and 40 and the other boxes 0, the gross is
                // 1040.
                if (!pageload && PageType != "View")
                {
                    txtIncomeTax.Text = Conversion.C.Str(_SIncomeTax);
                    txtSurcharge.Text = Conversion.C.Str(dtable.Compute("Sum(EduCess)", ""));
                    txtEduCess.Text = Conversion.C.Str(dtable.Compute("Sum(Rebate)", ""));
                    txtGrossAmount.Text = Conversion.C.Str(Conversion.C.Dbl(txtIncomeTax.Text) + Conversion.C.Dbl(txtSurcharge.Text) + Conversion.C.Dbl(txtEduCess.Text) + Conversion.C.Dbl(txtFees.Text) + Conversion.C.Dbl(txtInterest.Text) + Conversion.C.Dbl(txtOtherTax.Text));

                }
                // In View mode the labels show only Sum(TaxAmount), Sum(Rebate) and their total;
                // this total is what btnSubmit_Click compares the new gross with.
                if (PageType == "View")
                {
                    lblIncomeTaxVal.Text = Conversion.C.Str(_SIncomeTax);
                    lblEduCessVal.Text = Conversion.C.Str(dtable.Compute("Sum(Rebate)", ""));
                    lblGrossAmountVal.Text = Conversion.C.Str(Conversion.C.Dbl(lblIncomeTaxVal.Text) + Conversion.C.Dbl(lblEduCessVal.Text));
                }
            }


        }



        /// <summary>
        /// Refuses to save when the gross label, converted with Conversion.C.Int, exceeds the gross
        /// box; e.g. label 1040 and box 1000 stops with a browser alert and sends nothing.
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            if (Conversion.C.Int(lblGrossAmountVal.Text) > Conversion.C.Int(txtGrossAmount.Text))
            {
                ScriptManager.RegisterStartupScript(this, GetType(), "message", "alert('Gross Amount Should Equal or Greater Than the Existing Amount')", true);
                return;
            }

            Hash = new HybridDictionary();
            Hash[AppResources.DBName] = AppResources.FinanceDB;
            Hash[AppResources.TdsYear] = TdsYear;
            Hash[AppResources.TanRegistrationNumber] = TanReg;


            // Instrument follows whichever radio is checked, with the same code mapping RenderView
            // reads; with none checked the key is never added.
            if (rdoCash.Checked)
            {
                Hash[AppResources.Instrument] = AppResources.PaymentTypeCode1;
            }
            else if (rdoCheque.Checked)
            {
                Hash[AppResources.Instrument] = AppResources.PaymentTypeCode2;
            }
            else if (rdoDD.Checked)
            {
                Hash[AppResources.Instrument] = AppResources.PaymentTypeCode4;
            }
            else if (rdoOnline.Checked)
            {
                Hash[AppResources.Instrument] = AppResources.PaymentTypeCode3;
            }



            string instrumentString = "";
            string challanSerial = "";


            // ChalInfo and InstrumentInfo are semicolon-separated key=value strings; the four
            // instrument branches below build identical text, so InstrumentInfo stays empty only
            // when no radio is checked.
            challanSerial = "Instrument=" + Conversion.C.Str(Hash[AppResources.Instrument]) + ";GrossAmount=" + GetTextData(txtGrossAmount) + ";ChallanAmount=" + GetTextData(txtChallanAmount) + ";ChallanSerial=" + GetTextData(txtChallanSerial);

            if (rdoCash.Checked)
            {
                instrumentString = "DepositDate=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString(AppResources.DBDateOnlyformat) + ";ChallanType=" + GetSelectedText(cboChallanType) + ";DrawnOn=" + GetSelectedText(cboDrawnOn) + ";Bank=" + GetSelectedText(cboBankDepositing);
            }
            else if (rdoCheque.Checked)
            {
                instrumentString = "DepositDate=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString(AppResources.DBDateOnlyformat) + ";ChallanType=" + GetSelectedText(cboChallanType) + ";DrawnOn=" + GetSelectedText(cboDrawnOn) + ";Bank=" + GetSelectedText(cboBankDepositing);
            }
            else if (rdoDD.Checked)
            {
                instrumentString = "DepositDate=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString(AppResources.DBDateOnlyformat) + ";ChallanType=" + GetSelectedText(cboChallanType) + ";DrawnOn=" + GetSelectedText(cboDrawnOn) + ";Bank=" + GetSelectedText(cboBankDepositing);
            }
            else if (rdoOnline.Checked)
            {
                instrumentString = "DepositDate=" + Conversion.C.Date(txtDateofDeposit.SelectedDate).ToString(AppResources.DBDateOnlyformat) + ";ChallanType=" + GetSelectedText(cboChallanType) + ";DrawnOn=" + GetSelectedText(cboDrawnOn) + ";Bank=" + GetSelectedText(cboBankDepositing);
            }



            Hash["Q1Interest"] = GetTextData(ntxtQ1Interest);
            Hash["Q2Interest"] = GetTextData(ntxtQ2Interest);
            Hash["Q3Interest"] = GetTextData(ntxtQ3Interest);
            Hash["Q4Interest"] = GetTextData(ntxtQ4Interest);
            Hash["Q1Other"] = GetTextData(ntxtQ1Other);
            Hash["Q2Other"] = GetTextData(ntxtQ2Other);
            Hash["Q3Other"] = GetTextData(ntxtQ3Other);
            Hash["Q4Other"] = GetTextData(ntxtQ4Other);
            Hash[AppResources.Dtof_Cheque] = GetDBDateTimeString(txtDateofCheque);
            Hash[AppResources.Dateof_Deposit] = GetDBDateTimeString(txtDateofDeposit);
            Hash[AppResources.Cheque_Num] = GetTextData(txtChequeNo);
            Hash[AppResources.ChallanType] = GetTextData(cboChallanType);
            Hash[AppResources.DrawnOn] = GetTextData(cboDrawnOn);
            Hash[AppResources.BankCode] = GetTextData(cboBankDepositing);
            Hash[AppResources.TaxAmount] = GetTextData(txtIncomeTax);
            Hash[AppResources.Scharge] = GetTextData(txtSurcharge);
            Hash[AppResources.Edn] = GetTextData(txtEduCess);
            Hash[AppResources.IntrAmt] = GetTextData(txtInterest);
            Hash[AppResources.OtherAmt] = GetTextData(txtOtherTax);
            Hash[AppResources.GrossAmnt] = GetTextData(txtGrossAmount);
            Hash[AppResources.ChallanSerial] = GetTextData(txtChallanSerial);
            Hash[AppResources.TransferVoucher] = GetBoolData(chkTransferVoucher);
            Hash[AppResources.TDSDepositID] = DepositSalaryID;
            Hash[AppResources.FeeAmt] = GetTextData(txtFees);
            // Expects an item to be selected in cboChallanMinor, since SelectedItem is read
            // without a check.
            Hash[AppResources.InterestAccCode] = cboChallanMinor.SelectedItem.Text;

            Hash["ChalInfo"] = challanSerial;
            Hash["InstrumentInfo"] = instrumentString;

            // The command follows btnSubmit's text as set in Page_Load: Submit sends CreateChallan
            // to Create, Update sends ChallanDetForUpdate to Update, and any other text sends
            // nothing.
            if (GetTextData(btnSubmit) == AppResources.Submit)
            {
                Hash[AppResources.Command] = AppResources.CreateChallan;
                mycontrol.Create(Hash);
            }
            else if (GetTextData(btnSubmit) == AppResources.Update)
            {
                Hash[AppResources.Command] = AppResources.ChallanDetForUpdate;
                mycontrol.Update(Hash);
            }

        }

        /// <summary>
        /// Empties the store and rebinds, which issues a fresh SelectChallanDistribution request
        /// through NeedDataSource.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            TDSChallanStore.ClearStore();
            dgData.Rebind();
        }

    }
}
