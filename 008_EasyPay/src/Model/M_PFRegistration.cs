/*
 * Maps PF registration requests, held in a HybridDictionary, onto NHibernate operations on
 * TblPfregistration rows. Create, Update and Save all call ReflectProcess with a different CRUD
 * mode. ReflectProcess builds a fresh entity from the request, checks for duplicates, then writes
 * inside a transaction and records an audit entry. Load either fetches a DAO listing or loads one
 * entity by key for editing, and Delete removes one row by key. Every operation reads its input
 * through the shared Hash field and reports through Message, ExcMessage and ResultType inherited
 * from ModelBase.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Utils;
using NHibernate;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Members are reached only through the explicit IModel implementation, so callers must hold
    /// the object as an IModel to invoke them.
    /// </summary>
    public class M_PFRegistration : ModelBase, IModel
    {
        #region "IModel Implementation Remaining"
        public M_PFRegistration()
        {
        }

        #region "Comment"
        /// <summary>
        /// Copies request values from Hash into the given TblPfregistration, converting each one
        /// with ValueConverter. Any other object type is returned unchanged. Hash must already hold
        /// the request when this runs, which ReflectProcess ensures by assigning it first. The
        /// primary key is copied only when PKRequired is true, and ReflectProcess always passes
        /// true, so a Save also carries the key read from the request.
        /// </summary>
        private Object GetPopulatedObject(Object TempObject, bool PKRequired)
        {
            if (TempObject is TblPfregistration)
            {
                TblPfregistration ObjPF = (TblPfregistration)TempObject;
                if (PKRequired)
                {
                    ObjPF.PfregistrationPid = ValueConverter.Int(Hash[EnumsPropertyNames.Pfregistrationpid.ST()]);
                }
                ObjPF.Pfregistrationno = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationno.ST()]);
                ObjPF.Pfregistrationname = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationname.ST()]);
                ObjPF.Pfregionaloffice = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregionaloffice.ST()]);
                ObjPF.Pfsubaccountoffice = ValueConverter.Str(Hash[EnumsPropertyNames.Pfsubaccountoffice.ST()]);
                ObjPF.Pfaccountgroup = ValueConverter.Str(Hash[EnumsPropertyNames.PfAccountGroup.ST()]);
                ObjPF.Pfbusinessno = ValueConverter.Str(Hash[EnumsPropertyNames.Pfbusinessno.ST()]);
                ObjPF.Pfregistrationaddress1 = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationaddress1.ST()]);
                ObjPF.Pfregistrationaddress2 = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationaddress2.ST()]);
                ObjPF.Pfregistrationaddress3 = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationaddress3.ST()]);
                ObjPF.Pfregistrationaddress4 = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationaddress4.ST()]);
                ObjPF.Pfregistrationcity = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationcity.ST()]);
                ObjPF.Pfregistrationpincode = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationpincode.ST()]);
                ObjPF.Pfregistrationstate = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationstate.ST()]);
                ObjPF.Pfregistrationcountry = ValueConverter.Str(Hash[EnumsPropertyNames.Pfregistrationcountry.ST()]);
                // The company comes from the logged-in user rather than from the request, so the
                // stored company is always the current user's.
                ObjPF.CompanyFid = Users.CompanyID;
            }
            return TempObject;
        }
        #endregion

        /// <summary>
        /// Acts only when the argument is a HybridDictionary whose process name is Save. For any
        /// other input Message and ResultType keep their previous values. The mode picks the
        /// NHibernate call: Save inserts, Update updates under the request's key, and OverWrite
        /// lets NHibernate choose between insert and update.
        /// </summary>
        private void ReflectProcess(Object c, Enums.CRUDMode type)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Save.ST())
                {
                    // Puts the CRUD mode into the same dictionary that CheckRecordExist receives,
                    // so the DAO can read which operation is running.
                    Hash[EnumsProcessType.TransType.ST()] = type;
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFRegistration);
                    // Built before the try block, so an exception raised while converting request
                    // values reaches the caller instead of becoming an Error result.
                    TblPfregistration objPF = (TblPfregistration)GetPopulatedObject(new TblPfregistration(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // OverWrite skips the duplicate check, so only Create and Update can be
                        // turned back with the RecordExists alert.
                        if (type == Enums.CRUDMode.Save || type == Enums.CRUDMode.Update)
                        {
                            // A true result ends the method with an Alert and nothing is written.
                            // ExcMessage is first set by the out parameter and then overwritten
                            // with the same note.
                            if (Idao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                this.Message = Notes.RecordExists;
                                this.ExcMessage = Notes.RecordExists;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (type == Enums.CRUDMode.Save)
                        {
                            session.Save(objPF);
                        }

                        if (type == Enums.CRUDMode.Update)
                        {
                            // Passing the key explicitly makes NHibernate treat objPF as the
                            // persistent instance with that identifier.
                            session.Update(objPF, objPF.PfregistrationPid);

                        }
                        if (type == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objPF);
                        }

                        tx.Commit();
                        // Only Save reports DataSaved; Update and OverWrite both report
                        // DataUpdated.
                        this.Message = type == Enums.CRUDMode.Save ? Notes.DataSaved : Notes.DataUpdated;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // Reached only after a successful commit, recording the key, registration
                        // number and name under the PF_Registration audit type.
                        AuditController.WriteAudit(objPF.PfregistrationPid.ToString(), objPF.Pfregistrationno, objPF.Pfregistrationname, null, type, AuditController.AuditTypes.PF_Registration);
                    }
                    catch (Exception ex)
                    {
                        // Turns any failure into an Error result. The inner exception's message is
                        // appended after AppManager.NewLine when one exists.
                        tx.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }

        }

        void IModel.Save(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object c)
        {
            ReflectProcess(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Lookup with the DataReader process type reads a listing through the DAO. Save with
        /// DataEntry_Edit loads one entity for editing. Any other process name does nothing.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Lookup.ST())
                {
                    IDao Idao = (IDao)ObjectFactory.CreateObject(CommonProperties.Key_M_PFRegistration);

                    if (ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataReader.ST())
                    {
                        DataSource = Idao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    // SelectData fills ExcMessage through its out parameter, and a non-empty value
                    // replaces the Success set above with a generic error.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                }

                else if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Save.ST() && ValueConverter.Str(Hash[EnumsProcessType.ProcessType.ST()]) == EnumsProcessTypes.DataEntry_Edit.ST())
                {

                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblPfregistration objPF = new TblPfregistration();
                    try
                    {
                        // Loads by the key from the request into the new instance. The instance is
                        // then evicted so that later changes by the caller are not tracked or
                        // flushed by the shared session.
                        session.Load(objPF, ValueConverter.Int(Hash[PropertyConstants.Pfregistrationpid]));
                        this.DataSource = objPF;
                        session.Evict(objPF);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only a Save process name triggers the delete. The key is converted with
        /// ValueConverter.Int before it is appended to the HQL text, and the audit entry records
        /// only that key.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsProcessType.ProcessName.ST()]) == EnumsProcessNames.Save.ST())
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        session.Delete("from TblPfregistration where PfregistrationPid = " + ValueConverter.Int(Hash[PropertyConstants.Pfregistrationpid]));
                        tx.Commit();
                        this.Message = Notes.DataDeleted;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        AuditController.WriteAudit(ValueConverter.Str(Hash[PropertyConstants.Pfregistrationpid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.PF_Registration);
                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        this.Message = Notes.DatabaseGenericErrorMsg;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;

                    }
                }
            }
        }
        #endregion
    }
}
