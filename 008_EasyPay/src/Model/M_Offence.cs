/*
 * Saves, loads and deletes offence records for the current company through NHibernate. Every call
 * is driven by a HybridDictionary of request values. Each IModel entry point stores the dictionary
 * in Hash and goes on only when one control key holds an expected value; any other value leaves
 * Message and ResultType untouched. Save, Create and Update all go through SaveOrUpdate with a
 * different CRUD mode. SaveOrUpdate builds a TblOffence from Hash, checks for duplicates through a
 * DAO created by ObjectFactory, and writes inside a session transaction. Results are reported
 * through Message, ExcMessage and ResultType rather than exceptions, and successful writes and
 * deletes are audited.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;
using NHibernate;


namespace EasyPay.Model
{
    #region Offence
    /// <summary>
    /// Mapper class for Offence
    /// </summary>

    public class M_Offence : ModelBase, IModel
    {

        public M_Offence()
            : base()
        {
        }
        #region IModel Members

        /// <summary>
        /// Save uses OverWrite mode, so SaveOrUpdate skips the duplicate check and leaves the
        /// choice between insert and update to NHibernate's SaveOrUpdate.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create uses Save mode: the duplicate check runs first, then the object is inserted.
        /// </summary>
        void IModel.Create(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update uses Update mode: the duplicate check runs first, then the row is updated by the
        /// key read from Hash.
        /// </summary>
        void IModel.Update(object c)
        {
            SaveOrUpdate(c, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Copies Hash values onto the TblOffence passed in and returns that same object; any other
        /// type is returned unchanged. When IsForUpdate is true the primary key is also read from
        /// Hash. CompanyFid is set from the current user rather than from Hash, so each written row
        /// carries the signed-in company.
        /// </summary>
        private object ConvertToOffenceObject(object c, bool IsForUpdate)
        {
            if (c is TblOffence)
            {
                TblOffence obj = (TblOffence)c;
                if (IsForUpdate)
                {
                    obj.OffencePid = ValueConverter.Int(this.Hash[StringTable.ResolveString(144653613)]);
                }
                obj.Offencecode = ValueConverter.Str(this.Hash[StringTable.ResolveString(143262103)]);
                obj.Offencename = ValueConverter.Str(this.Hash[StringTable.ResolveString(143341191)]);
                obj.Offencedetails = ValueConverter.Str(this.Hash[StringTable.ResolveString(143296182)]);
                obj.CompanyFid = Users.CompanyID;
            }
            return c;
        }

        #region Private Member Methods
        /// <summary>
        /// Shared write path for Save, Create and Update. Hash must hold the expected control value
        /// or nothing happens. The mode is written into Hash before the DAO is called, so it
        /// travels with the dictionary into CheckRecordExist.
        /// </summary>
        private void SaveOrUpdate(object c, Enums.CRUDMode SaveMode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    this.Hash[StringTable.ResolveString(143011686)] = SaveMode;
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143671810));
                    // The entity is always built with IsForUpdate true, so the key from Hash is
                    // set on inserts as well.
                    TblOffence objOffence = (TblOffence)(ConvertToOffenceObject(new TblOffence(), true));
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tran = null;
                    try
                    {
                        tran = session.BeginTransaction();
                        // Only Save and Update are checked for an existing match. A match sets an
                        // Alert result and returns before any session write or commit.
                        if (SaveMode == Enums.CRUDMode.Save || SaveMode == Enums.CRUDMode.Update)
                        {
                            if (objDAO.CheckRecordExist(this.Hash, out ExcMessage) == true)
                            {
                                this.Message = StringTable.ResolveString(146665159);
                                this.ExcMessage = StringTable.ResolveString(146665159);
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (SaveMode == Enums.CRUDMode.Save)
                        {
                            session.Save(objOffence);
                        }
                        else if (SaveMode == Enums.CRUDMode.Update)
                        {
                            session.Update(objOffence, objOffence.OffencePid);
                        }

                        // OverWrite is tested in a separate if rather than in the else chain, but
                        // the modes are distinct, so at most one of the three writes runs.
                        if (SaveMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objOffence);
                        }

                        // The success message differs only between Save and the other two modes.
                        // ExcMessage is cleared so callers testing it for emptiness see success.
                        tran.Commit();
                        this.Message = (SaveMode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        // The audit entry is written only after the commit, using the key held on
                        // the entity together with its code and name.
                        AuditController.WriteAudit(objOffence.OffencePid.ToString(), objOffence.Offencecode, objOffence.Offencename, null, SaveMode, AuditController.AuditTypes.Offence);
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = StringTable.ResolveString(143279899);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                    }
                }
            }
        }
        
        #endregion
    
        /// <summary>
        /// Two branches keyed on the control value. One returns a DAO result set from SelectData;
        /// the other loads a single TblOffence by the key in Hash through the session.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao objDAO = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143671810));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144088514))
                    {
                        this.DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs even when the request kind matched nothing. In that case
                    // ExcMessage still holds its value from before the call, and a non-empty value
                    // turns the result into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146665130))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblOffence tbloffence = new TblOffence();
                    try
                    {
                        session.Load(tbloffence, ValueConverter.Int(Hash[StringTable.ResolveString(144653613)]));
                        this.DataSource = tbloffence;
                        // The entity is evicted right after loading, so changes the caller makes
                        // to DataSource are not tracked or flushed by this session.
                        session.Evict(tbloffence);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes in its own transaction through the query overload of ISession.Delete, whose text
        /// is a resolved prefix followed by the integer key from Hash. No existence check is made
        /// first. The audit entry uses the raw key string from Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tran = null;
                    try
                    {
                        tran = session.BeginTransaction();
                        session.Delete(StringTable.ResolveString(146665092) + ValueConverter.Int(Hash[StringTable.ResolveString(144653613)]));
                        tran.Commit();
                        this.Message = StringTable.ResolveString(146574924);
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(144653613)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Offence);
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        this.Message = StringTable.ResolveString(143364489);
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? (ex.InnerException).Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }
        }
        #endregion
    }
    #endregion


}
