/*
 * Entity definitions are created, updated, loaded and deleted here, with the request dictionary
 * choosing the path. Writes build a TblEntitydefinition from Hash and save it in one transaction
 * on the request's NHibernate session, returning the new key through DataSource after a Save. List
 * reads go to a DAO created by name, and a single definition is loaded and then detached from the
 * session. Deletes route through doDelete with one of two query prefixes and keys, and no audit
 * entries are written.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Entity : ModelBase, IModel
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
        /// Fills name, code, activation flag, sort order and company from Hash and returns the same
        /// object; Hash must be set before the call. Other argument types come back unchanged.
        /// </summary>
        private object CreateToDomainObject(object c, bool createFresh)
        {
            if (c is TblEntitydefinition)
            {
                TblEntitydefinition o = (TblEntitydefinition)c;
                if (createFresh)
                {
                    // SaveRecord passes createFresh true, so the key is copied on each write and
                    // Update and OverWrite address the row by that key.
                    o.EntitydefinitionPid = ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]);
                }
                o.Entitydefinitionname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                o.Entitydefinitioncode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                o.Entitydefinitionisactivated = ValueConverter.Bool(Hash[StringTable.ResolveString(144381948)]);
                o.Entitysortorder = ValueConverter.Int(Hash[StringTable.ResolveString(143268559)]);
                // The company comes from Users.CompanyID, never from the dictionary.
                o.CompanyFid = Users.CompanyID;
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
                    // The entity is built before the try block, so any exception while copying
                    // fields reaches the caller without a Message or ResultType being set.
                    TblEntitydefinition objT = (TblEntitydefinition)CreateToDomainObject(new TblEntitydefinition(), createFresh: true);
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        if (mode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objT);
                            // After Save, DataSource holds the identifier the entity carries, so
                            // the caller can read the new record's key. Update and OverWrite leave
                            // DataSource as it was.
                            DataSource = objT.EntitydefinitionPid;
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            objSession.Update(objT, objT.EntitydefinitionPid);
                        }
                        // This is a separate if, but mode can match only one of the three values,
                        // so at most one write runs before the commit.
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            objSession.SaveOrUpdate(objT);
                        }
                        objTransaction.Commit();
                        Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception objException)
                    {
                        objTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        // The user sees a fixed failure text; the exception details go to
                        // ExcMessage, outer message then inner.
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    // Both action values call the same DAO with the whole dictionary, so any
                    // difference in results comes from how the DAO reads the keys.
                    IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144222172));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142718105))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144502835))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // With no matching action, ExcMessage is not written here and keeps its
                    // earlier value.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146619293))
                {
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    TblEntitydefinition objT = new TblEntitydefinition();
                    try
                    {
                        // Loads by the integer key, then evicts the entity so the caller's copy is
                        // no longer tracked by the session.
                        objSession.Load(objT, ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                        DataSource = objT;
                        objSession.Evict(objT);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Delete needs the session routing value and one of two action values. Each action pairs
        /// its own query prefix with a different dictionary key for the id.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146618988))
                    {
                        doDelete(StringTable.ResolveString(146619001) + ValueConverter.Int(Hash[StringTable.ResolveString(142973864)]));
                        // doDelete sets a generic message, and this branch replaces it with a
                        // success text or its own failure text. ExcMessage keeps doDelete's
                        // exception detail.
                        if (ResultType == Enums.Result.Success)
                        {
                            Message = StringTable.ResolveString(146618076);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146618942);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146618910))
                    {
                        // This action reads the id from a different key, the same key
                        // M_EntityMaster uses for an entity master's key.
                        doDelete(StringTable.ResolveString(146619121) + ValueConverter.Int(Hash[StringTable.ResolveString(143295523)]));
                        if (ResultType == Enums.Result.Success)
                        {
                            Message = StringTable.ResolveString(146618076);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146619055);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts the query to a string and passes it to ISession.Delete inside its own
        /// transaction. On success it sets Message, ExcMessage and ResultType to success. On an
        /// exception it rolls the transaction back and sets Error with outer and inner exception
        /// text.
        /// </summary>
        private void doDelete(object query)
        {
            ISession objSession = NHibernateHttpModule.CurrentSession;
            ITransaction objTransaction = null;
            try
            {
                objTransaction = objSession.BeginTransaction();
                objSession.Delete(ValueConverter.Str(query));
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
    }
}
