/*
 * Stores payroll calculation-table head definitions and serves read requests from the in-memory
 * tables that CTDataStore holds. Save, Create and Update all pass through DoSave, which reads a
 * HybridDictionary keyed by DAOFields names, copies its values into a Calculation Table row and
 * fills defaults for empty fields. After that it rebuilds the calculation order, keeps a prefixed
 * companion head for heads in the PayCodes section, and writes an audit entry. Load sends each
 * TransactionType to a table, a filtered copy or a DAO query and puts the answer in DataSource.
 * Callers read ResultType, Message and ExcMessage after each call.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// This Class contains all the methods for getting and insering the Calculation Table Details to a Data Source 
    /// </summary>
    public class M_CalculationDetails : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// Constructor : gets empty Calculation Table
        /// </summary>
        public M_CalculationDetails()
        {

        }
        #endregion

        #region Data Manipulation Methods

        /// <summary>
        /// Saving records implementation (OverWrite)
        /// </summary>
        /// <param name="obj">Object containing Field Name and Value</param>
        void IModel.Save(object obj)
        {
            // Passing OverWrite lets DoSave choose between inserting and updating; Create and
            // Update below fix the mode instead.
            DoSave(obj, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Creation of records implementation
        /// </summary>
        /// <param name="obj">Object containing Field Name and Value</param>
        void IModel.Create(object obj)
        {
            // Create always builds a fresh row through NewRow, without first checking whether the
            // HeadCode is already stored.
            DoSave(obj, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Updating of records implementation
        /// </summary>
        /// <param name="obj">Object containing Field Name and Value</param>
        void IModel.Update(object obj)
        {
            // Update edits the row that GetCTDetailItem returns for the HeadCode in the
            // dictionary.
            DoSave(obj, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Deleting of records implementation
        /// </summary>
        /// <param name="obj">Object containing Field Name and Value</param>
        void IModel.Delete(object obj)
        {

        }

        #endregion

        #region Retrieval Methods

        /// <summary>
        /// Initializes the model and returns the table
        /// <remarks>No saving initilization</remarks>
        /// </summary>
        /// <param name="obj">Object containing Fields and Values</param>
        /// <returns>object</returns>
        private object InitSaveModel(object obj, bool CheckPayCodes)
        {
            // Returns obj as given.
            return obj;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maintains the Saving of records in the Datasource mentioned
        /// </summary>
        /// <param name="obj">Object containing Fields and Values</param>
        /// <param name="m_crudMode">Mode of transaction</param>
        private void DoSave(object obj, Enums.CRUDMode m_crudMode)
        {
            // Any other argument type returns at once, leaving ResultType, Message and ExcMessage
            // as the previous call set them.
            if (obj is HybridDictionary)
            {
                // Hash keeps this input after the call. DoSave also writes an audit description
                // into it below, so the caller's dictionary is changed.
                this.Hash = (HybridDictionary)obj;

                // Any Type other than Payrolls falls through with nothing saved and no result set.
                if (ValueConverter.Str(Hash[DAOFields.Type]) == ModelMapConstants.Payrolls)
                {
                    // SaveNetPayRange only appends a blank range row. It skips the duplicate-name
                    // check, all head processing and the audit, and it leaves ResultType
                    // unchanged.
                    if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.SaveNetPayRange)
                    {
                        DataTable dtCalCB = CTDataStore.GetDataStore().Tables[TableNames.CalculationCB];

                        // NewRow fills HeadCode from the column DefaultValue. The GetNetPayRanges
                        // load sets that value to the current head code, so that load has to run
                        // first for the range to belong to a head.
                        DataRow drNetpay = dtCalCB.NewRow();
                        drNetpay[DAOFields.CalculationCB.DeductionFrom] = 0;
                        drNetpay[DAOFields.CalculationCB.DeductionTo] = 0;
                        drNetpay[DAOFields.CalculationCB.DeductionPercentage] = 0.00;
                        drNetpay[DAOFields.CalculationCB.Ismaximum] = 0;


                        dtCalCB.Rows.Add(drNetpay);
                        return;

                    }

                    // This table is only used when a new row has to be added in Save mode.
                    DataTable dtCalculation = CTDataStore.GetDataStore().Tables[TableNames.CalculationTable];

                    DataRow drCTItem = null;
                    

                    // OverWrite, which IModel.Save passes, updates the head when its HeadCode is
                    // already stored and creates it otherwise. Only Save and Update select a row.
                    if (m_crudMode == Enums.CRUDMode.OverWrite)
                    {
                        m_crudMode = CTDataStore.CTItemExists(ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode])) ? Enums.CRUDMode.Update : Enums.CRUDMode.Save;
                    }

                    // Once OverWrite is resolved, Save builds a detached row. It joins the table
                    // only at the end of a successful pass.
                    if (m_crudMode == Enums.CRUDMode.Save)
                    {
                        drCTItem = dtCalculation.NewRow();
                    }
                    else if (m_crudMode == Enums.CRUDMode.Update)
                    {
                        drCTItem = CTDataStore.GetCTDetailItem(ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]));
                    }

                    // The duplicate-name check runs after the row is chosen but before any field
                    // is written. An Alert therefore leaves an existing row untouched and never
                    // adds the new one.
                    if (CTDataStore.HeadNameExists(ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadName]), ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode])))
                    {
                        this.ResultType = Enums.Result.Alert;
                        this.Message = ApplicationMessage.CalculationTable.DuplicateName;
                        this.ExcMessage = ApplicationMessage.CalculationTable.DuplicateName;
                        return;
                    }

                    try
                    {

                        // The old head name is read before HeadName is overwritten below, because
                        // UpdateDataReferences needs the name as it was. For a new row it comes
                        // out empty.
                        string CTName = ValueConverter.Str(drCTItem[DAOFields.CalculationTable.HeadName]);

                        // The audit description (a fixed text plus the new head name) goes back
                        // into Hash rather than into the row.
                        Hash[DAOFields.Payroll.Description] = ApplicationMessage.CalculationTable.AuditDescription + ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadName]);

                        drCTItem[DAOFields.CalculationTable.HeadCode] = ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]);
                        drCTItem[DAOFields.CalculationTable.HeadType] = ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]);

                        // Nature is looked up in the store by HeadCode rather than taken from the
                        // input, so a head keeps the nature given to it earlier.
                        drCTItem[DAOFields.CalculationTable.Nature] = CTDataStore.GetHeadNature(ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]));

                        //Confirm that some Nature Code is given for the same HeadCode from earlier Runs. Otherwise keep it as Regular Code.
                        if (ValueConverter.IsEmpty(drCTItem[DAOFields.CalculationTable.Nature]))
                        {
                            drCTItem[DAOFields.CalculationTable.Nature] = ApplicationMessage.CalculationTable.Regular;
                        }

                        drCTItem[DAOFields.CalculationTable.HeadName] = ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadName]);
                        drCTItem[DAOFields.CalculationTable.Category] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Category]);
                        drCTItem[DAOFields.CalculationTable.LookupHead] = ValueConverter.Str(Hash[DAOFields.CalculationTable.LookupHead]);


                        // These default checks read the row after the input has been copied, so an
                        // empty or missing dictionary value falls back to the configured default.
                        if (ValueConverter.IsEmpty(drCTItem[DAOFields.CalculationTable.Category]))
                        {
                            drCTItem[DAOFields.CalculationTable.Category] = ApplicationMessage.CalculationTable.Category;

                        }

                        drCTItem[DAOFields.CalculationTable.Section] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Section]);

                        // Section gets its default before the LookupHead check below, because the
                        // generated lookup name includes the final Section value.
                        if (ValueConverter.IsEmpty(drCTItem[DAOFields.CalculationTable.Section]))
                        {
                            drCTItem[DAOFields.CalculationTable.Section] = ApplicationMessage.CalculationTable.Section;
                        }

                        if (ValueConverter.IsEmpty(drCTItem[DAOFields.CalculationTable.LookupHead]))
                        {
                            // An empty LookupHead becomes LookupPrefix + Section + LookupSufix.
                            // With an empty Section input, the default Section text sits between
                            // the prefix and the suffix.
                            drCTItem[DAOFields.CalculationTable.LookupHead] = ApplicationMessage.CalculationTable.LookupPrefix + ValueConverter.Str(drCTItem[DAOFields.CalculationTable.Section]) + ApplicationMessage.CalculationTable.LookupSufix;
                        }



                        drCTItem[DAOFields.CalculationTable.RunWise] = ValueConverter.Str(Hash[DAOFields.CalculationTable.RunWise]);
                        drCTItem[DAOFields.CalculationTable.Description] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Description]);
                        // Several input keys differ from their column names (MultAmounts,
                        // SectionId, GTS, LTA). Both names must be kept in step when either one is
                        // renamed.
                        drCTItem[DAOFields.CalculationTable.MultipleAmounts] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.MultAmounts]);
                        drCTItem[DAOFields.CalculationTable.TaxableIncome] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.TaxableIncome]);


                        drCTItem[DAOFields.CalculationTable.TaxApplicable] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.TaxApplicable]);
                        drCTItem[DAOFields.CalculationTable.InterestType] = ValueConverter.Str(Hash[DAOFields.CalculationTable.InterestType]);
                        if (ValueConverter.IsEmpty(drCTItem[DAOFields.CalculationTable.InterestType]))
                        {
                            drCTItem[DAOFields.CalculationTable.InterestType] = ApplicationMessage.CalculationTable.Regular;
                        }

                        drCTItem[DAOFields.CalculationTable.ParentHead] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.ParentHead]);
                        // ValueConverter.Int and ValueConverter.Dbl turn the loosely typed
                        // dictionary values into the numeric column types. Bool does the same for
                        // the flag columns.
                        drCTItem[DAOFields.CalculationTable.ParentHeadCode] = ValueConverter.Int(Hash[DAOFields.CalculationTable.ParentHeadCode]);
                        drCTItem[DAOFields.CalculationTable.ParentSum] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.ParentSum]);
                        drCTItem[DAOFields.CalculationTable.UserName] = ValueConverter.Str(Hash[DAOFields.CalculationTable.UserName]);
                        drCTItem[DAOFields.CalculationTable.IsHoldByParent] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.IsHoldByParent]);
                        drCTItem[DAOFields.CalculationTable.Sequence] = ValueConverter.Int(Hash[DAOFields.CalculationTable.Sequence]);
                        drCTItem[DAOFields.CalculationTable.Precedence] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Precedence]);
                        drCTItem[DAOFields.CalculationTable.AltTax] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.AltTax]);
                        drCTItem[DAOFields.CalculationTable.IsActive] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.IsActive]);
                        // The Sid column takes its value from the SectionId key.
                        drCTItem[DAOFields.CalculationTable.Sid] = ValueConverter.Int(Hash[DAOFields.CalculationTable.SectionId]);

                        drCTItem[DAOFields.CalculationTable.Matched] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Matched]);
                        drCTItem[DAOFields.CalculationTable.Flag1] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.Flag1]);
                        drCTItem[DAOFields.CalculationTable.Flag2] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.Flag2]);
                        drCTItem[DAOFields.CalculationTable.Flag3] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.Flag3]);
                        drCTItem[DAOFields.CalculationTable.Flag4] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.Flag4]);
                        drCTItem[DAOFields.CalculationTable.Flag5] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.Flag5]);
                        drCTItem[DAOFields.CalculationTable.Skip] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.Skip]);
                        drCTItem[DAOFields.CalculationTable.LowerBound] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.LowerBound]);
                        drCTItem[DAOFields.CalculationTable.UpperBound] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.UpperBound]);
                        drCTItem[DAOFields.CalculationTable.Priority] = ValueConverter.Str(Hash[DAOFields.CalculationTable.Priority]);
                        drCTItem[DAOFields.CalculationTable.ARC] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.ARC]);
                        drCTItem[DAOFields.CalculationTable.RoundOff] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.RoundOff]);
                        drCTItem[DAOFields.CalculationTable.FinPeriodTo] = ValueConverter.Str(Hash[DAOFields.CalculationTable.FinPeriodTo]);
                        drCTItem[DAOFields.CalculationTable.ExcessTaxNature] = ValueConverter.Str(Hash[DAOFields.CalculationTable.ExcessTaxNature]);

                        //Properties - Conditonal Fields
                        drCTItem[DAOFields.CalculationTable.CndnNature] = ValueConverter.Str(Hash[DAOFields.CalculationTable.CndnNature]);
                        drCTItem[DAOFields.CalculationTable.CndnPayScale] = ValueConverter.Str(Hash[DAOFields.CalculationTable.CndnPayScale]);
                        drCTItem[DAOFields.CalculationTable.CndnType] = ValueConverter.Str(Hash[DAOFields.CalculationTable.CndnType]);
                        drCTItem[DAOFields.CalculationTable.CndnTableSource] = ValueConverter.Str(Hash[DAOFields.CalculationTable.CndnTableSource]);
                        drCTItem[DAOFields.CalculationTable.CndnTableHeadCode] = ValueConverter.Str(Hash[DAOFields.CalculationTable.CndnTableHeadCode]);
                        drCTItem[DAOFields.CalculationTable.CndnHardMin] = ValueConverter.Dbl(Hash[DAOFields.CalculationTable.CndnHardMin]);
                        drCTItem[DAOFields.CalculationTable.CndnHardConstant] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.CndnHardConstant]);
                        drCTItem[DAOFields.CalculationTable.CndnHardMax] = ValueConverter.Int(Hash[DAOFields.CalculationTable.CndnHardMax]);

                        drCTItem[DAOFields.CalculationTable.IsGTSSnF] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.GTS]);
                        drCTItem[DAOFields.CalculationTable.Hold] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.Hold]);
                        drCTItem[DAOFields.CalculationTable.IsLTA] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.LTA]);
                        drCTItem[DAOFields.CalculationTable.Executable] = ValueConverter.Bool(Hash[DAOFields.CalculationTable.Executable]);
                        drCTItem[DAOFields.CalculationTable.EmpRank] = ValueConverter.Int(Hash[DAOFields.CalculationTable.EmpRank]);

                        // Only new rows are added to the table. Existing rows are marked through
                        // the Changed column instead, which tells later persistence which rows to
                        // write.
                        if (m_crudMode == Enums.CRUDMode.Save)
                        {
                            dtCalculation.Rows.Add(drCTItem);
                        }
                        else
                        {
                            drCTItem[DAOFields.Changed] = true;
                        }

                        // After an update, the old and new names, the code and the type are passed
                        // on so that references to the renamed head in other store tables can be
                        // adjusted.
                        if (m_crudMode == Enums.CRUDMode.Update)
                        {
                            CTDataStore.UpdateDataReferences(CTName, ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadName]), ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]), ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]));
                        }

                        // Net pay heads and heads whose code already starts with CalCodePrefix
                        // skip order regeneration and companion handling. Saving a companion head
                        // therefore never produces a further companion.
                        if (ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]) != DAOUtilMethods.Section.NetPay)
                        {
                            if (!ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]).StartsWith(ApplicationMessage.CalculationTable.CalCodePrefix))
                            {
                                // The calculation order is regenerated for every head type except
                                // Earning.
                                if (ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]) != ApplicationMessage.CalculationTable.HeadType_Earning)
                                {
                                    CalculationOrder.GenerateCalculationOrder();
                                }

                                // This compares the raw Section input, not the value after the
                                // default was applied. A head saved with an empty Section never
                                // gets a companion here.
                                if (ValueConverter.Str(Hash[DAOFields.CalculationTable.Section]) == DAOUtilMethods.Section.PayCodes)
                                {
                                    // AddOrUpdateCalculationParameters creates the companion row
                                    // if it is missing. UpdateCalculationParameters then copies
                                    // the current name and InterestType onto it, so both calls run
                                    // on every save.
                                    AddOrUpdateCalculationParameters(m_crudMode, drCTItem);
                                    UpdateCalculationParameters(drCTItem);
                                }
                            }
                        }

                        // Success clears any message left by an earlier Alert or Error on this
                        // model.
                        this.ResultType = Enums.Result.Success;
                        this.Message = string.Empty;
                        this.ExcMessage = string.Empty;

                        // The resolved mode, Save or Update, is what gets audited, never
                        // OverWrite. Because this call is inside the try, an exception here still
                        // reports Error even though the row was already added or flagged.
                        AuditController.WriteAudit
                        (
                            ValueConverter.Str(Hash[DAOFields.CalculationTable.SectionId]),
                            ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]),
                            ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadName]),
                            null,
                            m_crudMode,
                            AuditController.AuditTypes.Salary_Calculation_Table
                        );
                    }
                    catch (Exception e)
                    {
                        // Any exception in the copy, reference, order or companion steps ends
                        // here. Message gets the general save text, and ExcMessage gets the
                        // exception message plus the inner exception message after a newline.
                        this.ResultType = Enums.Result.Error;
                        this.Message = ApplicationMessage.DAOGeneralMessage.SaveMessage;
                        this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Makes sure a companion head exists for a PayCodes head. Its code is the head code with
        /// the first two characters replaced by CalCodePrefix; for example, a code AB123 gives
        /// CalCodePrefix followed by 123. The new companion is an Earning head that copies its
        /// classification fields from drNew.
        /// </summary>
        void AddOrUpdateCalculationParameters(Enums.CRUDMode crudMode, DataRow drNew)
        {
            DataRow drExisting = null;

            string sHeadCode = ValueConverter.Str(drNew[DAOFields.CalculationTable.HeadCode]);

            // Substring(2) throws for codes shorter than two characters. From DoSave that
            // exception ends in the Error result.
            sHeadCode = ApplicationMessage.CalculationTable.CalCodePrefix + sHeadCode.Substring(2);
            // An existing companion is left as it is here. UpdateCalculationParameters refreshes
            // it afterwards.
            if (CTDataStore.CTItemExists(sHeadCode))
            {
                return;
            }

            drExisting = CTDataStore.GetDataStore().Tables[TableNames.CalculationTable].NewRow();

            drExisting[DAOFields.CalculationTable.HeadCode] = sHeadCode;
            // The companion name is CalCodePrefix plus the head name with every PRCodePrefix
            // occurrence removed.
            drExisting[DAOFields.CalculationTable.HeadName] = ApplicationMessage.CalculationTable.CalCodePrefix + ValueConverter.Str(drNew[DAOFields.CalculationTable.HeadName]).Replace(ApplicationMessage.CalculationTable.PRCodePrefix, string.Empty);
            drExisting[DAOFields.CalculationTable.HeadType] = ApplicationMessage.CalculationTable.HeadType_Earning;
            drExisting[DAOFields.CalculationTable.Nature] = drNew[DAOFields.CalculationTable.Nature];
            drExisting[DAOFields.CalculationTable.Section] = ValueConverter.Str(drNew[DAOFields.CalculationTable.Section]);
            drExisting[DAOFields.CalculationTable.Sid] = drNew[DAOFields.CalculationTable.Sid];
            drExisting[DAOFields.CalculationTable.InterestType] = drNew[DAOFields.CalculationTable.InterestType];
            drExisting[DAOFields.CalculationTable.Category] = drNew[DAOFields.CalculationTable.Category];

            // The companion row is added straight to the shared table without a Changed flag, in
            // the same way DoSave adds new rows.
            CTDataStore.GetDataStore().Tables[TableNames.CalculationTable].Rows.Add(drExisting);
        }
        /// <summary>
        /// Keeps the companion head in step with the pay-code head: it finds the row by the same
        /// prefix-for-first-two-characters rule and rewrites its name and InterestType.
        /// </summary>
        void UpdateCalculationParameters(DataRow drNew)
        {
            DataRow drExisting = CTDataStore.GetCTDetailItem
            (
                ApplicationMessage.CalculationTable.CalCodePrefix +
                ValueConverter.Str(drNew[DAOFields.CalculationTable.HeadCode]).Substring(2)
            );

            // If no companion row is found, nothing is changed.
            if (drExisting != null)
            {
                // Here the new head name gets the prefix as it is, with no PRCodePrefix removal.
                drExisting[DAOFields.CalculationTable.HeadName] =
                    ApplicationMessage.CalculationTable.CalCodePrefix + ValueConverter.Str(drNew[DAOFields.CalculationTable.HeadName]);
                drExisting[DAOFields.CalculationTable.InterestType] = ValueConverter.Str(drNew[DAOFields.CalculationTable.InterestType]);
                drExisting[DAOFields.Changed] = true;
            }

        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Method : Loads the Data Source with the Details specified in Switch case and passes to View to fill Same.
        /// </summary>
        /// <param name="obj">Object contains Fields and Values</param>
        void IModel.Load(object obj)
        {
            // Loads act only on a HybridDictionary whose Type is Payrolls. Otherwise DataSource
            // and ResultType keep their previous values.
            if (obj is HybridDictionary)
            {
                this.Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash[DAOFields.Type]) == ModelMapConstants.Payrolls)
                {
                    // Each TransactionType maps to one branch. A value that matches no branch
                    // leaves DataSource and ResultType unchanged.
                    if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetEarnings)
                    {
                        // Several branches return the store's own DataTable, not a copy, so
                        // changes the caller makes reach the shared data.
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.CalculationTableEarnings];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetDeductions)// Get All Deductions
                    {
                        DataSource = CTDataStore.GetDeductions();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetAssignedHeads)
                    {
                        // Earnings heads are returned sorted by SID, each with a Selected flag set
                        // from IsApplicableSalaryHead on its Nature.
                        DataTable dM_Dynamic = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables[TableNames.CalculationTableEarnings]);
                        dM_Dynamic.DefaultView.Sort = "SID ASC ";
                        dM_Dynamic.Columns.Add(DAOFields.Selected, typeof(bool));
                        for (int nRows = 0; nRows < dM_Dynamic.Rows.Count; nRows++)
                        {
                            dM_Dynamic.Rows[nRows][DAOFields.Selected] = AppResources.IsApplicableSalaryHead(ValueConverter.Str(dM_Dynamic.Rows[nRows][DAOFields.CalculationTable.Nature]));
                        }
                        // The filter keeps active heads of the requested HeadType that appear in
                        // the section's used-head list, except the requested HeadCode.
                        // GetUsedHeads must return text that fits inside an IN( ) list of a
                        // DataView filter.
                        dM_Dynamic.DefaultView.RowFilter = "HeadCode in(" + CTDataStore.GetUsedHeads(
                            ValueConverter.Int(Hash[DAOFields.CalculationTable.SectionId])) + ")" +
                            " And IsActive = 1  and HeadType='" +
                            ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]) +
                            "' and HeadCode <> '" + ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]) + "'";

                        // ToTable on the view applies both the filter and the SID sort to the
                        // returned table.
                        DataSource = dM_Dynamic.DefaultView.ToTable();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetAssignedHead)
                    {
                        DataTable dtM_Dynamic = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables[TableNames.CalculationTableHeads]);

                        dtM_Dynamic.DefaultView.RowFilter = "HeadCode in(" + CTDataStore.GetUsedHeads(
                            ValueConverter.Int(Hash[DAOFields.CalculationTable.SectionId])) + ")" +
                            " And IsActive = 1  and HeadType='" +
                            ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadType]) + "'";

                        // This uses the same used-head filter without excluding a code.
                        // ToTable(true, ...) returns distinct rows over just these eight columns.
                        DataSource = dtM_Dynamic.DefaultView.ToTable(true, new string[]
                        {
                            DAOFields.CalculationTable.RecordNo,
                            DAOFields.CalculationTable.HeadCode,
                            DAOFields.CalculationTable.HeadName,
                            DAOFields.CalculationTable.Hold,
                            DAOFields.CalculationTable.IsLTA,
                            DAOFields.CalculationTable.IsGTSSnF,
                            DAOFields.CalculationTable.ExcessTaxNature,
                            DAOFields.CalculationTable.FinPeriodTo
                        });
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetAssignedHeadWithHeadCode)
                    {
                        DataTable dtM_Dynamic = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables[TableNames.CalculationTableHeads]);
                        // The SID column is matched against the integer value of the HeadCode
                        // entry. Select returns an empty array when no row matches.
                        DataRow[] drArrySelected = dtM_Dynamic.Select("SID = " + ValueConverter.Int(Hash[DAOFields.CalculationTable.HeadCode]));
                        if (drArrySelected != null && drArrySelected.Length > 0)
                        {
                            // In this branch DataSource holds a single DataRow or null rather than
                            // a table, so callers must handle all three kinds of result.
                            DataSource = drArrySelected[0];
                        }
                        else
                        {
                            DataSource = null;
                        }

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetCalculationTableHead)
                    {
                        DataTable dtCTEarnings = CTDataStore.CloneTable(CTDataStore.GetDataStore().Tables[TableNames.CalculationTable]);
                        // The result holds the active rows whose HeadCode equals the requested
                        // code, as a new table.
                        dtCTEarnings.DefaultView.RowFilter = "IsActive = 1 And HeadCode = '" + ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]) + "'";
                        DataSource = dtCTEarnings.DefaultView.ToTable();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetLinks)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.CalculationTableLinks];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetCalculationOrder)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.CalculationOrder];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetLookupTable)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.CalculationLookup];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetPayScales)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.PayScale];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetCalculationTableRow)
                    {
                        // DataSource here is the single row GetCTDetailItem returns for the code.
                        DataSource = CTDataStore.GetCTDetailItem(ValueConverter.Str(Hash[DAOFields.CalculationTable.HeadCode]));
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetCalculationSettingsInRun)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.CalculationSettings];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.LoadLinks)
                    {
                        DataSource = CTDataStore.GetNextSetting();
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetHeadInfo)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.HeadInfo];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetCalculationLogItems)
                    {
                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.SessionLogDetails];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetNetPayRanges)
                    {
                        // The filter and the HeadCode default are set on the shared table itself,
                        // not on a copy. Both stay in force for later users of the table,
                        // including the SaveNetPayRange insert.
                        DataTable dtCalCB = CTDataStore.GetDataStore().Tables[TableNames.CalculationCB];
                        dtCalCB.DefaultView.RowFilter = "HeadCode = '" + ValueConverter.Str(Hash[DAOFields.CalculationCB.HeadCode]) + "'";
                        dtCalCB.Columns[DAOFields.CalculationTable.HeadCode].DefaultValue = ValueConverter.Str(Hash[DAOFields.CalculationCB.HeadCode]);
                        DataSource = dtCalCB;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetLevelHeadInfo)
                    {

                        DataSource = CTDataStore.GetDataStore().Tables[TableNames.LevelHead];
                        ResultType = Enums.Result.Success;


                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.LoadOnAdd)
                    {
                        // LoadOnAdd and GetLookupData query through a DAO object built by
                        // ObjectFactory. The whole Hash is passed as the query, and its error text
                        // goes straight into ExcMessage.
                        IDao objPay = (IDao)ObjectFactory.CreateObject(ModelMapConstants.CalculationTable);
                        DataSource = objPay.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DAOFields.CalculationTable.TransactionType]) == DAOUtilMethods.CalculationTable.GetLookupData)
                    {
                        IDao objPay = (IDao)ObjectFactory.CreateObject(ModelMapConstants.CalculationTable);
                        DataSource = objPay.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Only the two DAO branches write ExcMessage in Load. Every other branch
                    // leaves the value the model already held, and this check then sees that
                    // value.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ApplicationMessage.DAOGeneralMessage.SaveMessage;
                        this.ResultType = Enums.Result.Error;
                    }
                }

            }
        }
        #endregion
    }
}
