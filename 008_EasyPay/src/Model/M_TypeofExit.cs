/*
 * Maintains type-of-exit records, using an NHibernate session for writes, single-record loads and
 * deletes, and a DAO for report data. The guard entry resolved through StringTable chooses the
 * path: one value leads to the session path and another leads to the DAO report path. On writes,
 * M_TypeofExit_Assign copies fields from Hash onto a new TblTypeofexit. The shared CRUD routine
 * then saves, updates or save-or-updates that object inside a transaction, according to the mode
 * given by Save, Create or Update. Results are reported through DataSource, Message, ResultType
 * and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TypeofExit : ModelBase, IModel
    {
        public M_TypeofExit()  
        {

        }

        #region IModel Members

        void IModel.Save(object c)
        {
            M_TypeofExit_CRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            M_TypeofExit_CRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            M_TypeofExit_CRUD(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblTypeofexit from Hash and returns the same object; any other type is returned
        /// untouched.
        /// </summary>
        private Object M_TypeofExit_Assign(Object c, bool getKey)
        {
            if (c is TblTypeofexit)
            {
                TblTypeofexit localInstance = (TblTypeofexit)c;
                #region Class Assignment

                // The key is copied only when the caller asks for it, so the entity can carry the
                // primary key needed by Update and SaveOrUpdate.
                if (getKey)
                {
                    localInstance.TypeofexitPid = ValueConverter.Str(Hash["TypeofexitPid"]);
                }
                localInstance.Typeofexitname = ValueConverter.Str(Hash["Typeofexitname"]);
                // ValueConverter.Bool turns the hash value into the entity's boolean flag.
                localInstance.Fired = ValueConverter.Bool(Hash["Fired"]);
                #endregion
            }
            return c;
        }

        private void M_TypeofExit_CRUD(Object c, Enums.CRUDMode p_CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The session-write path needs the guard entry to equal this second resolved
                // string, not the one that Load's DAO path checks.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // The entity is always built with its key, because every CRUD mode here needs
                    // TypeofexitPid.
                    TblTypeofexit currentInstance = (TblTypeofexit)M_TypeofExit_Assign(new TblTypeofexit(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // Create maps to Save (insert) and Update to Update by key; Save's
                        // OverWrite mode is handled by the separate if below and uses
                        // SaveOrUpdate.
                        if (p_CRUDMode == Enums.CRUDMode.Save)
                        {
                            session.Save(currentInstance);
                        }
                        else if (p_CRUDMode == Enums.CRUDMode.Update)
                        {
                            session.Update(currentInstance, currentInstance.TypeofexitPid);
                        }
                        if (p_CRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(currentInstance);
                        }
                        transaction.Commit();
                        // Any mode other than Save reports "Updated", including OverWrite.
                        Message = p_CRUDMode == Enums.CRUDMode.Save ? "Type Of Exit Data Sucessfuly Saved!!!" : "Type Of Exit Data Sucessfuly Updated!!!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = "Error in Saving Data!!!";
                        // The error detail joins the exception message, a newline and the inner
                        // exception's message when there is one.
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The report path uses the D_TypeofExit DAO, and TypeofExitReportData is its only
                // mode.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.Setup.D_TypeofExit");
                    if (ValueConverter.Str(Hash["Mode"]) == "TypeofExitReportData")
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error in Loading Data!!!";
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // LoadData reads a single entity by key through the session.
                    if (ValueConverter.Str(Hash["Mode"]) == "LoadData")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblTypeofexit group2Com = new TblTypeofexit();
                        try
                        {
                            // session.Load fills the new instance with the row whose key matches
                            // the TypeofexitPid given as a string.
                            session.Load(group2Com, ValueConverter.Str(Hash["TypeofexitPid"]));
                            DataSource = group2Com;
                            // Evicting detaches the entity from the session, so changes made to
                            // DataSource later are not tracked or flushed by that session.
                            session.Evict(group2Com);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Error in Loading Data!!!";
                            ExcMessage = ex.Message + AppManager.NewLine +
                                                ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Deletion uses the session path only, and the delete and commit run as one
                // transaction.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // Deletes, in one transaction, every TblTypeofexit whose TypeofexitPid
                        // equals the hash value as a string, the same key that the writes use.
                        session.Delete("from TblTypeofexit where TypeofexitPid = ?", ValueConverter.Str(Hash["TypeofexitPid"]), NHibernateUtil.String);
                        transaction.Commit();
                        Message = "Type Of Exit Sucessfully Deleted!!!";
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        Message = "Error in Deleting this Tyoe Of Exit!!!";
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
