/*
 * Handles create, update, save, delete and load requests that arrive as a HybridDictionary of
 * request values, which is stored in the base Hash before any branching. Create, Save and Update
 * all go through PersistData, which hands the dictionary to a DAO made by ObjectFactory. Load
 * either queries through a DAO or reads a single TblBranch through the current NHibernate session,
 * depending on two selector keys in the dictionary. Delete removes rows through the session inside
 * a transaction. Every path reports back only through the base DataSource, Message, ExcMessage and
 * ResultType fields.
 */
namespace EasyPay.Model
{
    using EasyPay.Core;
    using EasyPay.Model.DAO;
    using System;
    using System.Collections.Specialized;

    public class M_PF3aRemarks : ModelBase, IModel
    {
        public M_PF3aRemarks()
        {
        }

        /// <summary>
        /// Returns its input unchanged; includePid has no effect in this class.
        /// </summary>
        private object MapToEntity(object data, bool includePid)
        {
            return data;
        }

        /// <summary>
        /// mode is never read here, so Create, Save and Update all reach the same UpdateData call
        /// when the dispatch key matches.
        /// </summary>
        private void PersistData(object data, Enums.CRUDMode mode)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                // Only this dispatch value runs the DAO path; any other value leaves DataSource,
                // Message and ResultType as they were.
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146663434));
                    // The DAO reports failure by filling ExcMessage through the out parameter, so
                    // Success is set first and may be overturned by the check below.
                    base.DataSource = dao.UpdateData(bag, out base.ExcMessage);
                    base.ResultType = Enums.Result.Success;
                }
                // An empty ExcMessage keeps the Success set above; any text turns the result into
                // Error with the shared error message.
                if (!ValueConverter.IsEmpty(base.ExcMessage))
                {
                    base.Message = StringTable.ResolveString(143364489);
                    base.ResultType = Enums.Result.Error;
                }
            }
        }

        void IModel.Create(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Save);
        }

        void IModel.Delete(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                // Delete acts only for the other dispatch value, the one that selects direct
                // session work instead of a DAO.
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    try
                    {
                        transaction = currentSession.BeginTransaction();
                        // The resolved prefix plus the integer id form one query string for
                        // ISession.Delete(string), which deletes every object that query selects.
                        currentSession.Delete(StringTable.ResolveString(146609586) + ValueConverter.Int(bag[StringTable.ResolveString(143063131)]));
                        transaction.Commit();
                        base.Message = StringTable.ResolveString(146574924);
                        base.ExcMessage = string.Empty;
                        base.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exception)
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        // The outer message and, when present, the inner exception's message are
                        // joined with AppManager.NewLine, so the cause is kept alongside the
                        // wrapper text.
                        base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                        base.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146663434));
                    // The second selector key picks which DAO serves the query; an unmatched value
                    // leaves DataSource unset and ResultType unchanged.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143776899))
                    {
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144492047))
                    {
                        // Replaces the DAO created above with a different type for this selector
                        // value.
                        dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(base.ExcMessage))
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144318656))
                    {
                        NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblBranch entity = new EasyPayDomain.TblBranch();
                        try
                        {
                            // ISession.Load fills the given instance by primary key; a missing row
                            // surfaces as an exception, caught below.
                            currentSession.Load(entity, ValueConverter.Int(bag[StringTable.ResolveString(143063131)]));
                            base.DataSource = entity;
                            // Evict detaches the entity after it is handed out, so later edits to
                            // DataSource are not tracked or flushed by this session.
                            currentSession.Evict(entity);
                            base.ResultType = Enums.Result.Success;
                        }
                        catch (Exception exception)
                        {
                            base.Message = StringTable.ResolveString(143364489);
                            base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                            base.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save passes OverWrite, which makes no difference in this class because PersistData
        /// ignores the mode.
        /// </summary>
        void IModel.Save(object data)
        {
            this.PersistData(data, Enums.CRUDMode.OverWrite);
        }

        void IModel.Update(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Update);
        }
    }
}
