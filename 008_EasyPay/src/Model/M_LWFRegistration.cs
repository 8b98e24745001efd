/*
 * Creates, updates, loads and deletes LWF registration records through the shared NHibernate
 * session, with a DAO duplicate check before creating or updating. Create, Update and Save pass
 * Save, Update and OverWrite to Perform_LWFRegistration. That method stores the mode in the
 * dictionary, asks the DAO whether a matching record exists, fills a TblLwfregistration from the
 * dictionary, writes it in a transaction, and audits it using the entity's own fields. Load either
 * runs a DAO select or loads one entity by id and detaches it; Delete removes rows with a query
 * string. Outcomes are left in DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so they are reachable only through an IModel
    /// reference.
    /// </summary>
    public class M_LWFRegistration : ModelBase, IModel
    {
        #region Constructor
        public M_LWFRegistration()
        {

        }
        #endregion

        #region Interface Implementation
        void IModel.Save(object source)
        {
            Perform_LWFRegistration(source, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object source)
        {
            Perform_LWFRegistration(source, Enums.CRUDMode.Save);
        }
        void IModel.Update(object source)
        {
            Perform_LWFRegistration(source, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies the dictionary's name, number, class, form and address entries onto the entity
        /// and returns the same object; any object that is not a TblLwfregistration is returned
        /// unchanged. The primary key is read only when id is true, and the company key always
        /// comes from Users.CompanyID.
        /// </summary>
        private object LWFPopulator(object o, bool id)
        {
            if (o is TblLwfregistration)
            {
                TblLwfregistration lwfRegistration = (TblLwfregistration)o;
                if (id)
                {
                    lwfRegistration.LwfregistrationPid = ValueConverter.Int(Hash[StringTable.ResolveString(143776936)]);
                }
                lwfRegistration.CompanyFid = Users.CompanyID;
                lwfRegistration.Lwfregistrationname = ValueConverter.Str(Hash[StringTable.ResolveString(143777000)]);
                lwfRegistration.Lwfregistrationno = ValueConverter.Str(Hash[StringTable.ResolveString(143776823)]);
                lwfRegistration.Lwfclass = ValueConverter.Str(Hash[StringTable.ResolveString(146611347)]);
                lwfRegistration.Lwfform = ValueConverter.Str(Hash[StringTable.ResolveString(146611040)]);
                lwfRegistration.Lwfregistrationaddress1 = ValueConverter.Str(Hash[StringTable.ResolveString(146611062)]);
                lwfRegistration.Lwfregistrationaddress2 = ValueConverter.Str(Hash[StringTable.ResolveString(146611028)]);
                lwfRegistration.Lwfregistrationaddress3 = ValueConverter.Str(Hash[StringTable.ResolveString(146610986)]);
                lwfRegistration.Lwfregistrationaddress4 = ValueConverter.Str(Hash[StringTable.ResolveString(146610952)]);
                lwfRegistration.Lwfregistrationcity = ValueConverter.Str(Hash[StringTable.ResolveString(146611182)]);
                lwfRegistration.Lwfregistrationpincode = ValueConverter.Str(Hash[StringTable.ResolveString(146611136)]);
                lwfRegistration.Lwfregistrationstate = ValueConverter.Str(Hash[StringTable.ResolveString(146611111)]);
                lwfRegistration.Lwfregistrationcountry = ValueConverter.Str(Hash[StringTable.ResolveString(146611128)]);
                // A slab id that converts to 0 sets the reference to null. Any other value, for
                // example 7, becomes SlabPid on the slab object the entity already holds, so that
                // object must be non-null at that point.
                if (ValueConverter.Int(Hash[StringTable.ResolveString(146611103)]) == 0)
                {
                    lwfRegistration.LwfSlabFid = null;
                }
                else
                {
                    lwfRegistration.LwfSlabFid.SlabPid = ValueConverter.Int(Hash[StringTable.ResolveString(146611103)]);
                }
                // The employer slab follows the same rule on its own, so one slab can be set while
                // the other is null.
                if (ValueConverter.Int(Hash[StringTable.ResolveString(146610798)]) == 0)
                {
                    lwfRegistration.LwfEmployerslabFid = null;
                }
                else
                {
                    lwfRegistration.LwfEmployerslabFid.SlabPid = ValueConverter.Int(Hash[StringTable.ResolveString(146610798)]);
                }
            }
            return o;
        }
        private void Perform_LWFRegistration(object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                // Writes in this class require the gate value that M_LWFChallan checks for
                // deletes, not the one it checks for writes.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // The CRUD mode is put into the dictionary before CheckRecordExist runs, so
                    // the mode is part of what the DAO receives.
                    Hash[StringTable.ResolveString(143011686)] = mode;
                    // The DAO name resolves to the same value that Load compares the dispatch
                    // entry against.
                    DAO.IDao objDAO = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143777091));
                    TblLwfregistration lwfregistration = (TblLwfregistration)LWFPopulator(new TblLwfregistration(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // OverWrite skips the existence check, so only Create and Update can be
                        // turned away as duplicates.
                        if (mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update)
                        {
                            // When CheckRecordExist returns true, the method returns with an Alert
                            // before any session write, and Message and ExcMessage carry the same
                            // text.
                            if (objDAO.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = StringTable.ResolveString(146610753);
                                ExcMessage = StringTable.ResolveString(146610753);
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(lwfregistration);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            // Update treats the populated instance as the stored object with the
                            // key read from the dictionary.
                            session.Update(lwfregistration, lwfregistration.LwfregistrationPid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(lwfregistration);
                        }
                        transaction.Commit();
                        // Save mode gets its own message; Update and OverWrite share the other
                        // one.
                        Message = mode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        //TO WRITE AUDIT TRAIL
                        Core.AuditController.WriteAudit(lwfregistration.LwfregistrationPid.ToString(), lwfregistration.Lwfregistrationno, lwfregistration.Lwfregistrationname, null
                           , mode, Core.AuditController.AuditTypes.LWF_Registration);
                    }
                    catch (Exception ex)
                    {
                        // Every failure inside the try, including one from the audit call after
                        // Commit, reaches this Rollback, and then the generic error message plus
                        // both exception texts are recorded.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Handles two gate values. The first selects data through one of two DAOs, chosen by the
        /// dispatch entry. The second, together with a matching dispatch value, loads one
        /// registration by id. Any other combination changes nothing except Hash.
        /// </summary>
        void IModel.Load(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                DAO.IDao objDAO = null;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The dispatch value compared here is the same resolved string used as this
                    // DAO's name.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143777091))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143777091));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143679687))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // An error text from SelectData replaces Success with Error and sets the
                    // general failure message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)
                    && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143777091))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblLwfregistration lwfregistration = new TblLwfregistration();
                    try
                    {
                        // session.Load fills the given instance with the row for that id. Evict
                        // then detaches it, so later changes made through DataSource are not
                        // flushed by the shared session.
                        session.Load(lwfregistration, ValueConverter.Int(Hash[StringTable.ResolveString(146610744)]));
                        DataSource = lwfregistration;
                        session.Evict(lwfregistration);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // A failed load, including one caused by a missing row, reports Error;
                        // DataSource is left as it was.
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a delete query by appending the integer id to a resolved prefix;
        /// ISession.Delete(string) removes every object that query returns. It uses the same id key
        /// as the load by id.
        /// </summary>
        void IModel.Delete(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        session.Delete(string.Concat(StringTable.ResolveString(146610704), ValueConverter.Int(Hash[StringTable.ResolveString(146610744)])));
                        transaction.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        //TO WRITE AUDIT TRAIL
                        Core.AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(146610744)]), string.Empty, string.Empty, null
                           , Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.LWF_Registration);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
