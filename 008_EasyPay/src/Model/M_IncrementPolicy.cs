/*
 * Serves increment policy requests that arrive as a HybridDictionary, using the same module and
 * fire-function dispatch as the increment model. For the expense-ledger module it writes, loads or
 * deletes TblIncrementpolicy through the current NHibernate session. For the increment/promotion
 * module it calls DAOs built by ObjectFactory and writes audit records after inserts, updates and
 * deletes. Results go to the inherited DataSource, Message, ExcMessage and ResultType. Load runs
 * two independent dispatches in turn, and the second assigns DataSource only when one of its cases
 * matches.
 */
using System;
using System.Data;
using System.Collections.Specialized;

using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so they are reachable only through an IModel
    /// reference.
    /// </summary>
    public class M_IncrementPolicy:ModelBase,IModel
    {
        #region IModel Members

        public M_IncrementPolicy()
        {

        }

        /// <summary>
        /// As in the increment model, Save passes OverWrite, Create passes Save and Update passes
        /// Update to IntCRUD.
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
        private object GetIncrementPolicy(object p_objectInfo, Boolean p_isPurl)
        {
            return p_objectInfo;
        }

        /// <summary>
        /// Input that is not a HybridDictionary, or an unmatched module name, leaves the result
        /// properties untouched. In the ledger branch the mode picks the NHibernate call. In the
        /// increment branch the mode is only forwarded to the audit writer.
        /// </summary>
        private void IntCRUD(object p_objectInfo, Enums.CRUDMode p_objectDbMode)
        {
            if (p_objectInfo is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)p_objectInfo;
                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Accounts_Expense_Ledge)
                {
                    // A newly constructed TblIncrementpolicy, passed through GetIncrementPolicy,
                    // is what gets written. No value from Hash is copied into it here.
                    EasyPayDomain.TblIncrementpolicy l_increPolicy = (EasyPayDomain.TblIncrementpolicy)GetIncrementPolicy(new EasyPayDomain.TblIncrementpolicy(), true);
                    NHibernate.ISession l_session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction l_transaction = null;
                    try
                    {
                        l_transaction = l_session.BeginTransaction();
                        // Save and Update are chosen by an if/else. OverWrite is tested separately
                        // and runs only SaveOrUpdate. Update passes IncrementpolicyPid as the
                        // identifier.
                        if (p_objectDbMode == Enums.CRUDMode.Save)
                            l_session.Save(l_increPolicy);
                        else if (p_objectDbMode == Enums.CRUDMode.Update)
                            l_session.Update(l_increPolicy, l_increPolicy.IncrementpolicyPid);
                        if (p_objectDbMode == Enums.CRUDMode.OverWrite)
                            l_session.SaveOrUpdate(l_increPolicy);

                        l_transaction.Commit();
                        // Save reports a save message; every other mode reports an update message.
                        Message = p_objectDbMode == Enums.CRUDMode.Save ? Messages.SaveSuccessfull : Messages.UpdateSuccessfull;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception l_ex)
                    {
                        // On failure the transaction is rolled back before the exception and inner
                        // exception text are reported.
                        l_transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Messages.ErrorProcessingRequest;
                        ExcMessage = l_ex.Message + AppManager.NewLine + ((l_ex.InnerException != null) ? l_ex.InnerException.Message : string.Empty);
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    IDao l_dao = null;
                    // Insert or update is chosen by comparing the fire function with resolved
                    // strings. Any other value leaves the results unchanged, and this method has
                    // no closing ExcMessage check.
                    if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143841862))//insert
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // The insert is audited only when ExcMessage is exactly empty. The
                            // record takes the DAO result as text, the user name and IP, and no
                            // employee id.
                            Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(DataSource), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserName]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserIP]), null, p_objectDbMode, Core.AuditController.AuditTypes.Increment_Policies);
                        }
                    }
                    else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143828739))//update
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // The update audit takes its first argument from Hash under a resolved
                            // key. Delete and the ledger Load read the policy id from that same
                            // key.
                            Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash[StringTable.ResolveString(143828897)]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserName]), Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.AuditUserIP]), null, p_objectDbMode, Core.AuditController.AuditTypes.Increment_Policies);
                        }
                    }
                }
            }
        }

        void IModel.Load(object p_objectInfo)
        {
            if (p_objectInfo is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)p_objectInfo;

                if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    IDao l_dao = null;
                    // The first three branches make the same SelectData call on the policy DAO
                    // with the same Hash.
                    if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143842513))
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143151382))
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == FireFunctions.FillTable)
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == FireFunctions.FillDataSet)
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        System.Data.DataSet l_ds = l_dao.SelectDataSet(Hash, out ExcMessage);
                        // Appends 40 empty rows, with all three amount columns set to DBNull,
                        // after the DAO's rows. For example, 3 loaded policies give a 43-row
                        // table.
                        for (int i = 0; i < 40; i++)
                        {
                            System.Data.DataRow l_dr = l_ds.Tables[HRDomainSchema.IncrementpolicyView.TableName].NewRow();
                            l_dr[HRDomainSchema.IncrementpolicyView.ColumnNames.PolicyAmount] = System.DBNull.Value;
                            l_dr[HRDomainSchema.IncrementpolicyView.ColumnNames.Amount] = System.DBNull.Value;
                            l_dr[HRDomainSchema.IncrementpolicyView.ColumnNames.LimitAmount] = System.DBNull.Value;
                            l_ds.Tables[HRDomainSchema.IncrementpolicyView.TableName].Rows.Add(l_dr);
                        }
                        DataSource = l_ds;
                        ResultType = Enums.Result.Success;
                    }

                    
                    // The second dispatch uses a DAO created from a resolved key. That DAO is
                    // created on every increment-module Load, even when no case below matches.
                    IDao l_dao1 = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                    switch (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]))
                    {
                        case FireFunctions.FillGroups://dropdown
                            DataSource = l_dao1.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.CheckGroup://Check
                            DataSource = l_dao1.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.FillGridInformation://grid
                            DataSource = l_dao1.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;

                        case FireFunctions.LoadingGroupLevel://Grouplevel
                            // LoadingGroupLevel uses its own GroupLevel DAO instead of the group
                            // DAO created above.
                            EasyPay.Model.DAO.IDao l_daoGroupLevel = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(DaoObjects.GroupLevel);
                            DataSource = l_daoGroupLevel.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                            break;
                    }

                    // This check covers both dispatches. Any non-empty ExcMessage, from either
                    // one, turns the result into an error.
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Messages.ErrorProcessingRequest;
                        ResultType = Enums.Result.Error;
                    }
                }

                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Accounts_Expense_Ledge && Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == FireFunctions.FillDataSet)
                {
                    NHibernate.ISession l_session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblIncrementpolicy l_increPolicy = new EasyPayDomain.TblIncrementpolicy();
                    try
                    {
                        l_session.Load(l_increPolicy, Conversion.ValueConverter.Int(Hash[StringTable.ResolveString(143828897)]));
                        DataSource = l_increPolicy;
                        l_session.Evict(l_increPolicy);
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

        /// <summary>
        /// Deletes by module. The ledger branch runs an NHibernate query delete in a transaction,
        /// and the increment branch goes through the policy DAOs.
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
                        // The delete query is a QueryCollection prefix followed by the integer
                        // policy id read from Hash.
                        l_session.Delete(QueryCollection.K_DELETE_INCREMENT_POLICY + Conversion.ValueConverter.Int(Hash[StringTable.ResolveString(143828897)]));
                        l_transaction.Commit();
                        Message = Messages.DeleteSuccessfull;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        l_transaction.Rollback();
                        Message = Messages.ErrorProcessingRequest;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.ModuleName]) == Modules.Employee_Increment_Promotion)
                {
                    IDao l_dao = null;
                    // In this branch the audit record is written and ResultType set to Success
                    // whatever the DAO writes to ExcMessage.
                    if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143828016))
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        DataSource = l_dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Core.AuditController.WriteAudit(Conversion.ValueConverter.Str(Hash[StringTable.ResolveString(143828897)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Increment_Policies);
                    }
                    else if (Conversion.ValueConverter.Str(Hash[AppDataDictionaryKeys.DaoFireFunction]) == StringTable.ResolveString(143014848))
                    {
                        l_dao = (IDao)ObjectFactory.CreateObject(DaoObjects.IncrementPolicy);
                        // A true result from CheckRecordExist means the policy is in use. That
                        // returns an Alert, and nothing is deleted.
                        if (l_dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Messages.ThisIncrementPolicyInAction;
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            // Otherwise another DAO deletes while the fire function is temporarily
                            // set to FillAlternate. The original function value is then put back
                            // into Hash.
                            l_dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143184264));
                            Hash[AppDataDictionaryKeys.DaoFireFunction] = FireFunctions.FillAlternate;
                            l_dao.DeleteData(Hash, out ExcMessage);
                            Hash[AppDataDictionaryKeys.DaoFireFunction] = StringTable.ResolveString(143014848);
                            if (ExcMessage != string.Empty)
                            {
                                Message = Messages.ErrorProcessingRequest;
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                // The success message comes from the string table, unlike the
                                // other branches, which use Messages.
                                Message = StringTable.ResolveString(146574387);
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }

                }
            }
        }
        #endregion
    }
    
}
