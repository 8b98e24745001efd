/*
 * Serves increment requests that arrive as a HybridDictionary. It branches first on the
 * module-name key and then, in most paths, on the fire-function key. For the expense-ledger module
 * it writes or loads NHibernate entities through the session held by NHibernateHttpModule. For the
 * increment/promotion module it calls DAOs built by ObjectFactory, or works on DataTables kept in
 * the HTTP session or in IncrementDataStore. Each entry point stores the dictionary in the
 * inherited Hash and reports through DataSource, Message, ExcMessage and ResultType.
 * FillDataAutoIncrements in Load must run before UpdateProcess, UpdateAcceptStatus or
 * FillIncrementDoneGrid, because those read the session table it fills.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so callers reach Save, Create, Update, Load
    /// and Delete only through an IModel reference.
    /// </summary>
    public class M_Increment : ModelBase, IModel
    {
        #region IModel Members

        public M_Increment()
        {

        }

        /// <summary>
        /// The three write entry points differ only in the mode they pass to IntCRUD. Save passes
        /// OverWrite, which maps to SaveOrUpdate in the ledger branch. Create passes Save and
        /// Update passes Update.
        /// </summary>
        void IModel.Save(object p_objectInfo)
        {
            IntCRUD(p_objectInfo, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object p_objectInfo)
        {
            IntCRUD(p_objectInfo, Enums.CRUDMode.Save);
        }

        void IModel.Update(object p_objectInfo)
        {
            IntCRUD(p_objectInfo, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns the object it receives unchanged; the boolean flag is never read.
        /// </summary>
        private object GetIncrement(object p_objectInfo, Boolean p_isPurl)
        {
            return p_objectInfo;
        }

        /// <summary>
        /// Does the work for all three write modes. Input that is not a HybridDictionary, or a
        /// module name matching neither branch, leaves every result property as it was. In the
        /// ledger branch the mode picks the NHibernate call. In the increment branch the
        /// fire-function key picks the DAO call, and the mode is only forwarded to the audit
        /// writer.
        /// </summary>
        private void IntCRUD(object p_objectInfo, Enums.CRUDMode p_objectDbMode)
        {
            if (p_objectInfo is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)p_objectInfo;
                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Accounts_Expense_Ledge)
                {
                    // The entity is a newly constructed TblIncrement passed through GetIncrement.
                    // No value from Hash is copied into it in this method.
                    EasyPayDomain.TblIncrement l_increAppraisal = (EasyPayDomain.TblIncrement)GetIncrement(new EasyPayDomain.TblIncrement(), true);
                    // The session belongs to NHibernateHttpModule, so this method neither opens
                    // nor closes it; it only begins and commits a transaction on it.
                    NHibernate.ISession l_session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction l_transaction = null;
                    try
                    {
                        l_transaction = l_session.BeginTransaction();
                        // Save and Update are chosen by an if/else. OverWrite is tested
                        // separately, and for that mode only SaveOrUpdate runs. Update passes
                        // IncrementPid as the identifier.
                        if (p_objectDbMode == Enums.CRUDMode.Save)
                            l_session.Save(l_increAppraisal);
                        else if (p_objectDbMode == Enums.CRUDMode.Update)
                            l_session.Update(l_increAppraisal, l_increAppraisal.IncrementPid);
                        if (p_objectDbMode == Enums.CRUDMode.OverWrite)
                            l_session.SaveOrUpdate(l_increAppraisal);

                        l_transaction.Commit();
                        // Save reports a save message; every other mode reports an update message.
                        Message = p_objectDbMode == Enums.CRUDMode.Save ? Messages.SaveSuccessfull : Messages.UpdateSuccessfull;
                        // ExcMessage is cleared after a successful commit, so a caller testing it
                        // sees no error text from this call.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception l_ex)
                    {
                        // Any exception from BeginTransaction, the write or Commit lands here.
                        // ExcMessage joins the exception text, AppManager.NewLine and the inner
                        // exception's text, or an empty string when there is no inner exception.
                        ResultType = Enums.Result.Error;
                        Message = Messages.ErrorInAdd;
                        ExcMessage = l_ex.Message + AppManager.NewLine + ((l_ex.InnerException != null) ? l_ex.InnerException.Message : string.Empty);
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    // A single DAO, created by the key DaoObjects.Increment, serves every fire
                    // function in this switch. Fire functions that match no case fall through with
                    // no effect.
                    IDao l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.Increment);
                    switch (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]))
                    {
                         case FireFunctions.Save:
                            // InsertData hands back its failure text through the out ExcMessage.
                            // Its return value becomes DataSource and is later the first argument
                            // of the audit record.
                            DataSource = l_dao.InsertData(Hash, out ExcMessage);
                            // Success is set before any error check. The ExcMessage test after the
                            // switch downgrades it when the DAO reported a problem.
                            ResultType = Enums.Result.Success;
                            if (ExcMessage == string.Empty)
                            {
                                // An audit record is written only when ExcMessage is exactly
                                // string.Empty. It takes the inserted result as text, the audit
                                // user name and IP, the employee id and the write mode.
                                Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserName]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserIP]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.EmployeePid]), p_objectDbMode, Core.AuditController.AuditTypes.Employee_Increment);
                            }
                            break;

                        case FireFunctions.Update:
                            DataSource = l_dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            if (ExcMessage == string.Empty)
                            {
                                // For updates, the audit record's first argument is the OldData
                                // value carried in Hash, not the DAO's return value.
                                Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.OldData]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserName]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserIP]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.EmployeePid]), p_objectDbMode, Core.AuditController.AuditTypes.Employee_Increment);
                            }
                            break;

                        case FireFunctions.UpdateProcess:
                        case FireFunctions.UpdateAcceptStatus:
                            // Reads the table that FillDataAutoIncrements stored in the session.
                            // When no DataTable is under that key, no row is marked and no DAO
                            // update runs, yet ResultType still becomes Success.
                            DataTable l_dtIncrements = HttpContext.Current.Session[SessionKeys.AutoIncrements] as DataTable;
                            if(l_dtIncrements != null)
                            {
                                // Selects from the cached table with a resolved filter prefix
                                // followed by the employee id converted to an integer. Only the
                                // first matching row is marked.
                                System.Data.DataRow[] col_Increm = l_dtIncrements.Select(StringTable.ResolveString(143284740) + Conversion.ValueConverter.Int(Hash[AppDataDictionaryKeys.EmployeePid]));
                                if (col_Increm.Length > 0)
                                {
                                    // Both cases share this line, so IsProcessed becomes true for
                                    // UpdateProcess and false for UpdateAcceptStatus. The cached
                                    // session row changes in memory, and the DAO update follows.
                                    col_Increm[0][AutoIncrement.ColumnNames.IsProcessed] = Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == FireFunctions.UpdateProcess;
                                }
                                // The DAO's return value is discarded here, so DataSource keeps
                                // whatever value it held before this call.
                                l_dao.UpdateData(Hash, out ExcMessage);
                            }
                            ResultType = Enums.Result.Success;
                            break;
                        case FireFunctions.ApplyIncrement:
                            // ProcessAutoIncrements takes nothing from Hash. ExcMessage is not
                            // assigned in this case, so the check below sees whatever value it
                            // already held.
                            Core.ProcessSalary.ProcessAutoIncrements();
                            Message = Messages.IncrementAppliedSuccessfully;
                            ResultType = Enums.Result.Success;
                            break;
                    }

                    // Shared by every case: when ValueConverter.IsEmpty reports ExcMessage as not
                    // empty, Message and ResultType become an error even though the case set
                    // Success.
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Messages.ErrorProcessingRequest;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Reads data for the requested fire function. The increment module uses DAO selects, the
        /// session table and IncrementDataStore. The ledger module loads one TblExpenseledger by
        /// primary key.
        /// </summary>
        void IModel.Load(object p_objectInfo)
        {
            if (p_objectInfo is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)p_objectInfo;
                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    IDao l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.Increment);
                    switch (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]))
                    {
                        // FillGrid, FillIncrementGrid, FillData and FillIncPolGrid make the same
                        // SelectData call with the same Hash. Any difference in their results
                        // comes from how the DAO reads the fire-function value in Hash.
                        case FireFunctions.FillGrid:
                            DataSource = l_dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillIncrementGrid:
                            DataSource = l_dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillChild:
                            // FillChild replaces the Increment DAO with one created from a
                            // resolved key before selecting.
                            l_dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                            DataSource = l_dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillData:
                            DataSource = l_dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillDataAutoIncrements:
                            // Recomputes the auto-increment table and stores it in the HTTP
                            // session. UpdateProcess and UpdateAcceptStatus in IntCRUD, and
                            // FillIncrementDoneGrid below, read this same entry.
                            HttpContext.Current.Session[SessionKeys.AutoIncrements] = Core.ProcessSalary.CheckForAutoIncrements(true);
                            DataSource = HttpContext.Current.Session[SessionKeys.AutoIncrements];
                            ResultType = Enums.Result.Success;
                            break;
                        case FireFunctions.FillIncrementDoneGrid:
                            // Returns the session table without recomputing it. The value is null
                            // if FillDataAutoIncrements has not run in this session.
                            DataSource = HttpContext.Current.Session[SessionKeys.AutoIncrements];
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.ClearDataStore:
                            DataTable l_clearDs = IncrementDataStore.GetDataStore(Hash).Tables["Increments"];
                            // The row filter on the store table's default view is reset first, so
                            // a filter left by an earlier request does not hide rows from the
                            // copy.
                            l_clearDs.DefaultView.RowFilter = "";
                            // The true argument makes the copy distinct over the three listed
                            // columns. For example, two store rows with equal values in those
                            // columns give one row.
                            DataTable l_cloneData = l_clearDs.DefaultView.ToTable(StringTable.ResolveString(143140831), true, new string[] { StringTable.ResolveString(143278121), Incrementview.ColumnNames.IncrementPolicyCode, Incrementview.ColumnNames.IncrementType });
                            // Only Yearly rows are kept, and ToTable below copies just the rows
                            // visible through this filter.
                            l_cloneData.DefaultView.RowFilter = " incrementtype = '" + Types.Increment.Yearly + "'";
                            DataSource = l_cloneData.DefaultView.ToTable();
                            ResultType = Enums.Result.Success;
                            break;

                        // Recomputes Amount in place for every row of the store's Increments
                        // table, based on each row's increment type. A row whose type matches no
                        // branch keeps its Amount.
                        case FireFunctions.UpdateData://Apply Increment
                            DataTable l_dtIncrement = IncrementDataStore.GetDataStore(null).Tables["Increments"];
                            for (int i = 0; i < l_dtIncrement.Rows.Count; i++)
                            {
                                if (Conversion.ValueConverter.Str(l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType]) == Types.Increment.Fixed)
                                {
                                    // Fixed treats PolicyAmount as a percentage of CurrentAmount.
                                    // For example, policy 10 and current 20000 give 10 / 100 *
                                    // 20000 + 20000 = 22000.
                                    l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.PolicyAmount]) / 100 * Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]) + Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]);
                                }
                                else if (Conversion.ValueConverter.Str(l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType]) == Types.Increment.Floating)
                                {
                                    // Floating adds PolicyAmount as a flat sum. For example,
                                    // policy 1500 and current 20000 give 21500.
                                    l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]) + Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.PolicyAmount]);
                                }
                                else if (Conversion.ValueConverter.Str(l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType]) == StringTable.ResolveString(146607565))
                                {
                                    // This type sets Amount to PolicyAmount alone, and
                                    // CurrentAmount plays no part.
                                    l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = (Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.PolicyAmount]));
                                }
                                else if (Conversion.ValueConverter.Str(l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType]) == Types.Increment.Designation_Grade)
                                {
                                    // The row's employee id goes into Hash under a resolved key
                                    // before SelectData, so the policy query runs once per such
                                    // row. The key stays in Hash afterwards.
                                    Hash[StringTable.ResolveString(143848828)] = l_dtIncrement.Rows[i][Incrementview.ColumnNames.EmployeePid];
                                    DataTable l_dtPolicies = l_dao.SelectData(Hash, out ExcMessage);

                                    // Distinct GroupID and Level pairs from the returned policies.
                                    // Each pair is tried in order until one matches.
                                    DataTable l_dtUniIlD = l_dtPolicies.DefaultView.ToTable(DaoObjects.IncrementGroupPolicy, true, new string[] { Incrementview.ColumnNames.GroupID, Incrementview.ColumnNames.Level });

                                    // The flag lives outside the inner loop. Each branch below
                                    // breaks as soon as the flag is true, so only the first
                                    // matching group decides the row.
                                    bool _blResult = false;
                                    for (int j = 0; j < l_dtUniIlD.Rows.Count; j++)
                                    {
                                        // l_dv is the policies table's shared DefaultView, so each
                                        // RowFilter assignment replaces the filter set by the
                                        // previous pair.
                                        DataView l_dv = l_dtPolicies.DefaultView;
                                        // Level 1 groups match on group and entity only. Any other
                                        // level also requires the row's designation to match.
                                        if (Conversion.ValueConverter.Int(l_dtUniIlD.Rows[j][Incrementview.ColumnNames.Level]) == 1)
                                        {
                                            l_dv.RowFilter = "GroupId = " + Conversion.ValueConverter.Int(l_dtUniIlD.Rows[j][Incrementview.ColumnNames.GroupID]) + " AND entityid= " + Conversion.ValueConverter.Int(l_dtIncrement.Rows[i][StringTable.ResolveString(143313537)]);
                                            if (l_dv.Count > 0)
                                            {
                                                _blResult = true;
                                            }
                                        }
                                        else
                                        {
                                            l_dv.RowFilter = "GroupId = " + Conversion.ValueConverter.Int(l_dtUniIlD.Rows[j][Incrementview.ColumnNames.GroupID]) + " AND entityid= " + Conversion.ValueConverter.Int(l_dtIncrement.Rows[i][StringTable.ResolveString(143313537)]) + " AND designationid =" + Conversion.ValueConverter.Int(l_dtIncrement.Rows[i][Incrementview.ColumnNames.DesignationPid]);
                                            if (l_dv.Count > 0)
                                            {
                                                _blResult = true;
                                            }
                                        }
                                        if (_blResult == true)
                                        {
                                            // This filter narrows the group filter. It tests
                                            // the matched group's policy rows against
                                            // the current amount.
                                            l_dv.RowFilter = "(" + l_dv.RowFilter + ") and amount >= " + Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]) + " and limitamount <= " + Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]);
                                            if (l_dv.Count > 0)
                                            {
                                                // The first policy row in range adds its LimitAmount
                                                // to CurrentAmount. For example, with current 20000
                                                // and a row with amount 25000 and limitamount 2000,
                                                // the row passes 25000 >= 20000 and 2000 <= 20000,
                                                // giving 22000.
                                                l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]) + Conversion.ValueConverter.Dbl(l_dv[0][HRDomainSchema.IncrementpolicyView.ColumnNames.LimitAmount]);
                                                break;
                                            }
                                            else
                                            {
                                                // A matched group with no policy row in range leaves
                                                // Amount at CurrentAmount and relabels the row
                                                // Absolute.
                                                l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]);
                                                l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType] = Types.Increment.Absolute;
                                                break;
                                            }
                                        }
                                    }
                                    // When no group matched at all, the same fallback applies:
                                    // Amount equals CurrentAmount and the type becomes Absolute.
                                    if (!_blResult)
                                    {
                                        l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]);
                                        l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType] = Types.Increment.Absolute;
                                    }
                                }
                                else if (Conversion.ValueConverter.Str(l_dtIncrement.Rows[i][Incrementview.ColumnNames.IncrementType]) == Types.Increment.Absolute)
                                {
                                    // Absolute rows take CurrentAmount as Amount. Rows relabelled
                                    // Absolute above are handled this way on a later UpdateData
                                    // call.
                                    l_dtIncrement.Rows[i][Incrementview.ColumnNames.Amount] = Conversion.ValueConverter.Dbl(l_dtIncrement.Rows[i][Incrementview.ColumnNames.CurrentAmount]);
                                }
                            }
                            // The new amounts are written only when a resolved flag in Hash equals
                            // a resolved value. The fire function is switched to Save for
                            // InsertData and then set back, so the DAO sees Save while Hash ends
                            // with UpdateData.
                            if (Conversion.ValueConverter.Str(Hash[StringTable.ResolveString(143274756)]) == StringTable.ResolveString(143837008))
                            {
                                Hash[AppDataDictionaryKeys.DaoFireFunction] = FireFunctions.Save;
                                DataSource = l_dao.InsertData(Hash, out ExcMessage);
                                Hash[AppDataDictionaryKeys.DaoFireFunction] = FireFunctions.UpdateData;
                            }
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillIncPolGrid:
                            DataSource = l_dao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        default:
                            // Any fire function without its own case lands here, and only one
                            // resolved function value does any work.
                            if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143848767))
                            {
                                // When OldData equals a resolved marker, the DAO is asked first.
                                // Any returned row means the increments were already applied.
                                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.OldData]) == StringTable.ResolveString(146607800))
                                {
                                    DataSource = l_dao.SelectData(Hash, out ExcMessage);
                                    if (((DataTable)DataSource).Rows.Count > 0)
                                    {
                                        // Because AlreadyApplied is written into ExcMessage, the
                                        // check after the switch replaces Message with
                                        // ErrorProcessingRequest.
                                        ExcMessage = Messages.AlreadyApplied;
                                        ResultType = Enums.Result.Error;
                                    }
                                    else
                                    {
                                        // OldData is cleared before GetDataStore, which receives
                                        // this modified Hash.
                                        Hash[AppDataDictionaryKeys.OldData] = string.Empty;
                                        DataTable l_dtRecords = IncrementDataStore.GetDataStore(Hash).Tables["Increments"];
                                        if (l_dtRecords.Rows.Count > 0)
                                        {
                                            // Rows flagged DE are left out of the returned copy
                                            // but stay in the store table. The filter also remains
                                            // on the store's default view.
                                            l_dtRecords.DefaultView.RowFilter = "fflag <> 'DE' ";
                                            DataSource = l_dtRecords.DefaultView.ToTable();
                                            ResultType = Enums.Result.Success;
                                        }
                                        else
                                        {
                                            // When the store holds no rows, it is cleared and the
                                            // request ends as an error.
                                            IncrementDataStore.Clear();
                                            ExcMessage = Messages.NoRecordsToUpadate;
                                            ResultType = Enums.Result.Error;
                                        }
                                    }
                                }
                                else
                                {
                                    DataTable l_dtRecords = IncrementDataStore.GetDataStore(Hash).Tables["Increments"];
                                    l_dtRecords.DefaultView.RowFilter = "fflag <> 'DE' ";
                                    DataSource = l_dtRecords.DefaultView.ToTable();
                                    ResultType = Enums.Result.Success;
                                }
                            }
                            break;
                    }
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Messages.ErrorProcessingRequest;
                        ResultType = Enums.Result.Error;
                    }
                }

                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Accounts_Expense_Ledge)
                {
                    // For the ledger module only FillForEdit is handled. The entity is loaded by
                    // PrimaryKeyValue, then evicted so later changes to the returned object are
                    // not tracked by the session.
                    NHibernate.ISession l_session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblExpenseledger l_designation = new EasyPayDomain.TblExpenseledger();
                    if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == FireFunctions.FillForEdit)
                    {
                        try
                        {
                            l_session.Load(l_designation, Conversion.ValueConverter.Int(Hash[AppDataDictionaryKeys.PrimaryKeyValue]));
                            DataSource = l_designation;
                            l_session.Evict(l_designation);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Messages.ErrorProcessingRequest;
                            ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes by module. The ledger branch runs an NHibernate delete in a transaction, and the
        /// increment branch delegates to the DAO or edits the in-memory store.
        /// </summary>
        void IModel.Delete(object p_objectInfo)
        {
            if (p_objectInfo is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)p_objectInfo;
                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Accounts_Expense_Ledge)
                {
                    NHibernate.ISession l_session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction l_transaction = null;
                    try
                    {
                        l_transaction = l_session.BeginTransaction();
                        // The session is given a query built from a QueryCollection prefix and the
                        // integer primary key, and deletes the objects that query returns.
                        l_session.Delete(QueryCollection.K_DELETE_INCREMENT + Conversion.ValueConverter.Int(Hash[AppDataDictionaryKeys.PrimaryKeyValue]));
                        l_transaction.Commit();
                        Message = Messages.DeleteSuccessfull;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls the transaction back and reports the exception text
                        // together with the inner exception's text.
                        l_transaction.Rollback();
                        Message = Messages.ErrorProcessingRequest;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    IDao l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.Increment);

                    switch (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]))
                    {
                        // This switch has no closing ExcMessage check, so these cases report
                        // Success whatever the DAO writes to ExcMessage; callers needing the DAO's
                        // error read ExcMessage.
                        case FireFunctions.DeleteSingle:
                            DataSource = l_dao.DeleteData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.DeleteAll:
                            DataSource = l_dao.DeleteData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.DeleteClear:
                            // Works only on the in-memory store. Rows whose EmployeePid equals
                            // Hash's RowID value get their Amount set back to CurrentAmount and
                            // their PolicyAmount set to 0. Nothing is sent to the DAO.
                            DataTable l_dtDS = IncrementDataStore.GetDataStore(null).Tables["Increments"];
                            for (int i = 0; i < l_dtDS.Rows.Count; i++)
                            {
                                if (Conversion.ValueConverter.Int(l_dtDS.Rows[i][Incrementview.ColumnNames.EmployeePid]) == Conversion.ValueConverter.Int(Hash[Incrementview.ColumnNames.RowID]))
                                {
                                    l_dtDS.Rows[i][HRDomainSchema.Incrementview.ColumnNames.Amount] = l_dtDS.Rows[i][Incrementview.ColumnNames.CurrentAmount];
                                    l_dtDS.Rows[i][Incrementview.ColumnNames.PolicyAmount] = 0;
                                    // Only rows logged as Save are flagged Deleted. This test must
                                    // run before LogMode is overwritten below, because the Save
                                    // value is gone after that.
                                    if (Conversion.ValueConverter.Str(l_dtDS.Rows[i][Incrementview.ColumnNames.LogMode]) == Core.CRUDMode.Save)
                                        l_dtDS.Rows[i][Incrementview.ColumnNames.Deleted] = 1;
                                    l_dtDS.Rows[i][Incrementview.ColumnNames.LogMode] = Core.CRUDMode.Delete;
                                }
                            }
                            ResultType = Enums.Result.Success;
                            break;
                        case FireFunctions.DeleteIncrement:
                            DataSource = l_dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                // The delete audit uses OldData from Hash, with an empty user name
                                // and IP and no employee id.
                                Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.OldData]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Increment);
                            }
                            ResultType = Enums.Result.Success;
                            break;
                    }
                }
            }
        }
        #endregion


    }
}
