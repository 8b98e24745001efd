/*
 * Saves, loads and deletes status records, mixing direct NHibernate session work with DAO calls.
 * For saves, BindControl copies the request dictionary onto a TblStatus entity, which is written
 * inside a transaction on the request's current session and audited through AuditController.
 * Deletes run a query built from a resolved prefix and the key entry, also inside a transaction.
 * Loads either run a DAO select or load one TblStatus by key and evict it from the session. The
 * dictionary is held in Hash, and results are reported through DataSource, Message, ExcMessage and
 * ResultType.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay;

namespace EasyPay.Model
{
    ///
    /// <summary>
    /// <para>
    /// *****************************************
    /// For developer reference
    /// Project: EasyPay
    /// Function: M_Status
    /// Comment:  Model for Status
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_Status : ModelBase, IModel
    {
        public M_Status() : base() { }

        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        /// <summary>
        /// Copies dictionary values onto a TblStatus. bindChildren decides whether the key entry is
        /// copied into StatusPid as well. CompanyFid always comes from Users.CompanyID, never from
        /// the dictionary. Any other argument type is returned unchanged.
        /// </summary>
        private object BindControl(object c, bool bindChildren){
            if (c is TblStatus)
            {
                TblStatus var= (TblStatus)c;
                if (bindChildren) { var.StatusPid = ValueConverter.Int(Hash[StringTable.ResolveString(145707408)]); }
                var.Statuscode = ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]);
                var.Statusname = ValueConverter.Str(Hash[StringTable.ResolveString(143341191)]);
                var.Statusdetails = ValueConverter.Str(Hash[StringTable.ResolveString(143296182)]);
                var.CompanyFid = Users.CompanyID;
            }
            return c ;
        }
        /// <summary>
        /// It is used to save or update the Status
        /// </summary>
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Saves are gated by a different selector value from the one Load uses for its DAO
                // path.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {                
                    // The mode is written into the dictionary before the DAO check, so
                    // CheckRecordExist receives it along with the other request values.
                    Hash[StringTable.ResolveString(143011686)] = mode;                   
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143385523));
                    // The entity is bound before the transaction opens. Passing true copies the
                    // key, which Session.Update later receives as the identifier.
                    TblStatus Status = (TblStatus)BindControl(new TblStatus(), true);
                    
                    // The session is taken from NHibernateHttpModule.CurrentSession, so it is
                    // shared with other work in the same request and is not closed here.
                    ISession Session = NHibernateHttpModule.CurrentSession;
                    // Declared outside the try block so that the catch block can roll it back.
                    ITransaction Transaction = null;
                    
                    try
                    {
                        Transaction = Session.BeginTransaction();

                        #region Exiting Record Checking...
                        // OverWrite skips the duplicate check and goes straight to SaveOrUpdate.
                        if (mode == EasyPay.Enums.CRUDMode.Save || mode == EasyPay.Enums.CRUDMode.Update)
                        {
                            if (dao.CheckRecordExist(Hash, out ExcMessage) == true)
                            {
                                Message = StringTable.ResolveString(145894048);
                                ExcMessage = StringTable.ResolveString(145894048);
                                ResultType = EasyPay.Enums.Result.Alert;
                                // The Alert return leaves before any session write is issued.
                                return;
                            }
                        }
                        #endregion

                        #region Master Tables
                        if (mode == EasyPay.Enums.CRUDMode.Save)
                        {
                            Session.Save(Status);
                        }
                        else if (mode == EasyPay.Enums.CRUDMode.Update)
                        {
                            // Update passes StatusPid explicitly as the identifier of the row to
                            // change.
                            Session.Update(Status, Status.StatusPid);
                        }
                        // This is a separate if rather than an else-if. The three modes are
                        // distinct values, so exactly one of the three writes runs.
                        if (mode == EasyPay.Enums.CRUDMode.OverWrite)
                        {
                            Session.SaveOrUpdate(Status); 
                        }
                        
                        #endregion

                        Transaction.Commit();
                        
                        #region display final message
                        // Only Save gets the first resolved text. Update and OverWrite share the
                        // other one.
                        Message =(mode== EasyPay.Enums.CRUDMode.Save)? StringTable.ResolveString(146575280):StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                        ResultType = EasyPay.Enums.Result.Success;
                        #endregion
                     // The audit runs after the commit and uses the entity's StatusPid, code and
                     // name as they stand after the write.
                     AuditController.WriteAudit(Status.StatusPid.ToString(), Status.Statuscode, Status.Statusname, null, mode, AuditController.AuditTypes.Status);    
                    }
                    catch (Exception ex)
                    {
                        // Any exception rolls the transaction back. ExcMessage then holds the
                        // exception message and the inner exception's message, joined by
                        // AppManager.NewLine.
                        Transaction.Rollback();
                        ResultType = EasyPay.Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// It is used to Load the data
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
               
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143385523));
                    
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145118593))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = EasyPay.Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // This path bypasses the DAO and reads one entity through the session, keyed
                    // by the integer value of the key entry.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145894036))
                    {
                        ISession Session = NHibernateHttpModule.CurrentSession;
                        TblStatus Status = new TblStatus();
                        try
                        {
                            Session.Load(Status, ValueConverter.Int(Hash[StringTable.ResolveString(145707408)]));
                            DataSource = Status;
                            // Evicting the entity after handing it out stops the session tracking
                            // it. Later changes to the returned object are therefore not flushed
                            // by this session.
                            Session.Evict(Status);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = EasyPay.Enums.Result.Error;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// It is used to delete Status
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession sessionPayroll = NHibernateHttpModule.CurrentSession;
                    ITransaction Transaction = null;
                    try
                    {
                        Transaction = sessionPayroll.BeginTransaction();
                        // Deletes through a query string made of a resolved prefix followed by the
                        // integer key. No existence check runs before it.
                        sessionPayroll.Delete(StringTable.ResolveString(145893735) + ValueConverter.Int(Hash[StringTable.ResolveString(145707408)]));
                        
                        Transaction.Commit();

                        #region display final message
                        Message = StringTable.ResolveString(146574924);                       
                        ExcMessage = string.Empty;
                        ResultType = EasyPay.Enums.Result.Success;
                        #endregion
                        // The delete audit records only the key text. Code and name are passed as
                        // empty strings.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145707408)]), string.Empty, string.Empty,null,EasyPay.Enums.CRUDMode.Delete, AuditController.AuditTypes.Status);    
                    }
                    catch (Exception ex)
                    {
                        Transaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = EasyPay.Enums.Result.Error;
                        return;
                    }
                }
            }
        }    
    }
}
