/*
 * Two related records are handled here, entity masters and entity definitions, chosen by an action
 * value in the request dictionary. Writes check for duplicates through a DAO before saving, and
 * they pass the CRUD mode to that check by storing it in the dictionary itself.
 * CreateToDomainObject dispatches on the runtime type of the new entity and fills it from Hash,
 * which SaveRecord sets first. List reads go to DAOs created by name, single records are loaded
 * through the request's NHibernate session and evicted, and deletes run query strings. Successful
 * writes of both types are audited, but only definition deletes are.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    public class M_EntityMaster : ModelBase, IModel
    {
        void IModel.Save(object c)
        {
            SaveRecord(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Dispatches on the argument's type. A TblEntitymaster gets name, code, its definition
        /// link and company. A TblEntitydefinition gets name, code, six flags, sort order, company
        /// and a title. Both types read name and code from the same dictionary keys.
        /// </summary>
        private object CreateToDomainObject(object c, bool createFresh)
        {
            if (c is TblEntitymaster)
            {
                TblEntitymaster o = (TblEntitymaster)c;
                if (createFresh)
                {
                    // SaveRecord always passes createFresh true, so the key is copied and Update
                    // and OverWrite target the row with the key the caller sent.
                    o.EntitymasterPid = ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]);
                }
                o.Entitymasterrecordname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.Entitymasterrecordcode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                // EntitydefinitionFid must already be an object, because only its key is set; for
                // example, 7 links this master to definition 7. A null reference throws here,
                // before SaveRecord's try block.
                o.EntitydefinitionFid.EntitydefinitionPid = ValueConverter.Int(Hash[StringTable.ResolveString(144506807)]);
                // The company comes from Users.CompanyID in both branches, not from the
                // dictionary.
                o.CompanyFid = Users.CompanyID;
            }
            else if (c is TblEntitydefinition)
            {
                TblEntitydefinition o = (TblEntitydefinition)c;
                if (createFresh)
                {
                    o.EntitydefinitionPid = ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]);
                }
                o.Entitydefinitionname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.Entitydefinitioncode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o.Entitydefinitionisactivated = ValueConverter.Bool(Hash[StringTable.ResolveString(144381948)]);
                o.Entityattachedtoemployee = ValueConverter.Bool(Hash[StringTable.ResolveString(146619028)]);
                o.Entitydefinitionissystem = ValueConverter.Bool(Hash[StringTable.ResolveString(146618735)]);
                o.Entitydefinitioncannotbeedited = ValueConverter.Bool(Hash[StringTable.ResolveString(146618700)]);
                o.Transferinfostored = ValueConverter.Bool(Hash[StringTable.ResolveString(146618667)]);
                o.Entitysortorder = ValueConverter.Int(Hash[StringTable.ResolveString(143268559)]);
                o.Entitycompulsorytoemployee = ValueConverter.Bool(Hash[StringTable.ResolveString(146618626)]);
                o.CompanyFid = Users.CompanyID;
                // The user-defined title is copied only for definitions; the master branch sets no
                // such field.
                o.EntityUserDefinedTitle = ValueConverter.Str(Hash[StringTable.ResolveString(146618855)]);
            }
            return c;
        }
        private void SaveRecord(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // Each action picks one entity type, and both branches take the same steps:
                    // record the mode, get the DAO, build the entity, check for duplicates, write,
                    // commit and audit.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144506711))
                    {
                        // Hash is the caller's own dictionary, so the mode is written into it,
                        // where CheckRecordExist can tell an insert from an update. The entry
                        // stays in the dictionary after the call.
                        Hash[StringTable.ResolveString(143011686)] = mode;
                        // In this branch the DAO is used only for CheckRecordExist; the write
                        // itself goes through the session.
                        IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        TblEntitymaster entity = (TblEntitymaster)CreateToDomainObject(new TblEntitymaster(), createFresh: true);
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction = null;
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // Only Save and Update are checked for duplicates; OverWrite goes
                            // straight to SaveOrUpdate.
                            if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                            {
                                bool existFlag = crudObject.CheckRecordExist(Hash, out ExcMessage);
                                if (existFlag)
                                {
                                    // A duplicate returns with Alert before any session write, so
                                    // nothing is saved. ExcMessage gets the same text, so callers
                                    // that test only ExcMessage see it as non-empty.
                                    Message = StringTable.ResolveString(146618878);
                                    ExcMessage = StringTable.ResolveString(146618878);
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (mode == Enums.CRUDMode.Save)
                            {
                                objSession.Save(entity);
                            }
                            else if (mode == Enums.CRUDMode.Update)
                            {
                                objSession.Update(entity, entity.EntitymasterPid);
                            }
                            // This is a separate if, but the modes are exclusive, so at most one
                            // write runs before the commit.
                            if (mode == Enums.CRUDMode.OverWrite)
                            {
                                objSession.SaveOrUpdate(entity);
                            }
                            objTransaction.Commit();
                            // Only Save uses the create wording; Update and OverWrite share the
                            // update text.
                            Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // After the commit, the audit takes key, code and name from the saved
                            // entity rather than from the dictionary.
                            AuditController.WriteAudit(entity.EntitymasterPid.ToString(), entity.Entitymasterrecordcode, entity.Entitymasterrecordname, null, mode, AuditController.AuditTypes.Attached_UDF_field_Master);
                        }
                        catch (Exception objException)
                        {
                            // An exception anywhere in the try, including from CheckRecordExist,
                            // rolls back and sets Error with a fixed message.
                            objTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143279899);
                            ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144229038))
                    {
                        // Same sequence as the master branch, but for a definition, with its own
                        // duplicate text and audit type.
                        Hash[StringTable.ResolveString(143011686)] = mode;
                        IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        TblEntitydefinition entity = (TblEntitydefinition)CreateToDomainObject(new TblEntitydefinition(), createFresh: true);
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction = null;
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                            {
                                bool existFlag = crudObject.CheckRecordExist(Hash, out ExcMessage);
                                if (existFlag)
                                {
                                    Message = StringTable.ResolveString(146618786);
                                    ExcMessage = StringTable.ResolveString(146618786);
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                            if (mode == Enums.CRUDMode.Save)
                            {
                                objSession.Save(entity);
                                // After Save, DataSource carries the new definition's key for the
                                // caller; the master branch sets no DataSource.
                                DataSource = entity.EntitydefinitionPid;
                            }
                            else if (mode == Enums.CRUDMode.Update)
                            {
                                objSession.Update(entity, entity.EntitydefinitionPid);
                            }
                            if (mode == Enums.CRUDMode.OverWrite)
                            {
                                objSession.SaveOrUpdate(entity);
                            }
                            objTransaction.Commit();
                            Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(entity.EntitydefinitionPid.ToString(), entity.Entitydefinitioncode, entity.Entitydefinitionname, null, mode, AuditController.AuditTypes.UDF_Master_Type);
                        }
                        catch (Exception objException)
                        {
                            objTransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            // A failed definition write reports a different table message from the
                            // master branch, with the exception details in ExcMessage as there.
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Load branches on the routing value. The DAO path takes one of three action values, and
        /// the second uses a different DAO. The session path loads one master or one definition by
        /// its key from the dictionary. The third DAO action value is the same one that, under the
        /// session routing value, loads a single master.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    IDao crudObject = null;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142718105))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143671506))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502997))
                    {
                        crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // When no action matched, no DAO ran and ExcMessage keeps whatever value it
                    // held before this call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // Under the session routing value, the action picks which entity type to load;
                    // any other action leaves the result members unchanged.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502997))
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        TblEntitymaster entity = new TblEntitymaster();
                        try
                        {
                            // The master is loaded by the integer key and then evicted, so the
                            // caller can change DataSource without the session flushing those
                            // changes.
                            objSession.Load(entity, ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]));
                            DataSource = entity;
                            objSession.Evict(entity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146619293))
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        TblEntitydefinition entity = new TblEntitydefinition();
                        try
                        {
                            // Same load and evict for a definition, using the definition key.
                            objSession.Load(entity, ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                            DataSource = entity;
                            objSession.Evict(entity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Delete runs only under the session routing value. Each action appends the integer key to
        /// its own query prefix and deletes in a transaction, rolling back and setting Error on an
        /// exception.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144506711))
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction = null;
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // The key passes through ValueConverter.Int, so only a number is
                            // appended to the query text; master deletes write no audit entry.
                            objSession.Delete(StringTable.ResolveString(146618779) + ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]));
                            objTransaction.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception objException)
                        {
                            objTransaction.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144229038))
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        ITransaction objTransaction = null;
                        try
                        {
                            objTransaction = objSession.BeginTransaction();
                            // The definition delete reads its key from a different dictionary key
                            // than the master delete.
                            objSession.Delete(StringTable.ResolveString(146618449) + ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                            objTransaction.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // Only this definition delete writes an audit entry, with the key,
                            // empty code and name, and no company.
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(142973864)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.UDF_Master_Type);
                        }
                        catch (Exception objException)
                        {
                            objTransaction.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
