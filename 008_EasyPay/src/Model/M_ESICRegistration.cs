/*
 * Manages ESIC registration records, one per registration number, for the current company. Each
 * request is a HybridDictionary of form values. Save, Create and Update pass a mode to the private
 * Save, which fills a TblEsicregistration through BindData. For inserts and updates it first asks
 * the registration DAO whether the number already exists, then writes inside an NHibernate
 * transaction and records an audit entry after the commit. Load either lists registrations through
 * the DAO or loads one record by KeyField and detaches it. Delete removes a record through an HQL
 * query and audits the removal.
 */
using Messages = EasyPay.Messages;
using System;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using Telerik.Web.UI;

using EasyPay.Core;
using EasyPay.Model;
using EasyPay.Model.DAO;



namespace EasyPay.Model
{
    public class M_ESICRegistration : ModelBase, IModel
    {

        public M_ESICRegistration()
        {
        }

        /// <summary>
        /// The three IModel write entry points differ only in mode. Save uses SaveOrUpdate, Create
        /// inserts, and Update updates by key.
        /// </summary>
        void IModel.Save(Object c)
        {
            Save( c, Enums.CRUDMode.OverWrite );
        }

        void IModel.Create(Object c)
        {
            Save( c, Enums.CRUDMode.Save );
        }

        void IModel.Update(Object c)
        {
            Save( c, Enums.CRUDMode.Update );
        }

        /// <summary>
        /// Copies the form fields from Hash onto the registration and returns the same object. It
        /// reads the Hash field, so Save must store the request dictionary before calling it. Any
        /// object that is not a TblEsicregistration is returned unchanged.
        /// </summary>
        private Object BindData(Object c, bool blnNew)
        {
            if ( c is TblEsicregistration ) {

                TblEsicregistration esicRegistration = ( TblEsicregistration )c;
                // Save always passes true, so the key always comes from KeyField. This lets Update
                // and SaveOrUpdate target the existing row.
                if ( blnNew )
                    esicRegistration.EsicregistrationPid = ValueConverter.Int( Hash[ Constants.KeyField ] );
                esicRegistration.Esicregistrationno = ValueConverter.Str( Hash[ "txtESICNumber" ] );
                esicRegistration.Esicregistrationname = ValueConverter.Str( Hash[ "txtESICName" ] );
                esicRegistration.Esiclocaloffice = ValueConverter.Str( Hash[ "txtESICLocalOffice" ] );
                esicRegistration.Esicprincipleemployer = ValueConverter.Str( Hash[ "txtESICPrincipleEmployer" ] );
                esicRegistration.Esicprincipleemployerdesignation = ValueConverter.Str( Hash[ "txtESICPrincipleDesignation" ] );
                esicRegistration.Esicprincipleemployeraddress1 = ValueConverter.Str( Hash[ "txtESICPrincipleAddress1" ] );
                esicRegistration.Esicprincipleemployeraddress2 = ValueConverter.Str( Hash[ "txtESICPrincipleAddress2" ] );
                esicRegistration.Esicprincipleemployeraddress3 = ValueConverter.Str( Hash[ "txtESICPrincipleAddress3" ] );
                esicRegistration.Esicprincipleemployeraddress4 = ValueConverter.Str( Hash[ "txtESICPrincipleAddress4" ] );
                esicRegistration.Esicprincipleemployercity = ValueConverter.Str( Hash[ "txtESICPrincipleCity" ] );
                esicRegistration.Esicprincipleemployerpincode = ValueConverter.Str( Hash[ "txtESICPrinciplePincode" ] );
                esicRegistration.Esicprincipleemployerstate = ValueConverter.Str( Hash[ "txtESICPrincipleState" ] );
                esicRegistration.Esicprincipleemployercountry = ValueConverter.Str( Hash[ "txtESICPrincipleCountry" ] );
                esicRegistration.Esicregistrationaddress1 = ValueConverter.Str( Hash[ "txtESICAddress1" ] );
                esicRegistration.Esicregistrationaddress2 = ValueConverter.Str( Hash[ "txtESICAddress2" ] );
                esicRegistration.Esicregistrationaddress3 = ValueConverter.Str( Hash[ "txtESICAddress3" ] );
                esicRegistration.Esicregistrationaddress4 = ValueConverter.Str( Hash[ "txtESICAddress4" ] );
                esicRegistration.Esicregistrationcity = ValueConverter.Str( Hash[ "txtESICCity" ] );
                esicRegistration.Esicregistrationpincode = ValueConverter.Str( Hash[ "txtESICPincode" ] );
                esicRegistration.Esicregistrationstate = ValueConverter.Str( Hash[ "txtESICState" ] );
                esicRegistration.Esicregistrationcountry = ValueConverter.Str( Hash[ "txtESICCountry" ] );
                // The company is taken from Users.CompanyID rather than from the request.
                esicRegistration.CompanyFid = Users.CompanyID;



            }
            return c;
        }

        private void Save(Object c, Enums.CRUDMode mode)
        {
            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd ) {
                    // Puts the mode into the dictionary before the DAO receives it, so
                    // CheckRecordExist gets the operation along with the form values.
                    Hash[ "CRUDMode" ] = mode;
                    DAO.IDao esicDao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EsicRegistrationDAO );
                    // Binding runs before the try block, so an exception while binding goes to the
                    // caller instead of setting an error result.
                    TblEsicregistration esicRegistration = ( TblEsicregistration )BindData( new TblEsicregistration(), true );
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;

                    try {
                        tx = session.BeginTransaction();
                        // Only inserts and updates check for a duplicate registration number;
                        // OverWrite skips the check. On a duplicate the method returns an Alert
                        // before any write, and the transaction is neither committed nor rolled
                        // back here.
                        if ( mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update ) {

                            if ( esicDao.CheckRecordExist( Hash, out this.ExcMessage ) ) {
                                this.Message = Messages.ESICRegistrationNumberAlreadyExists;
                                this.ExcMessage = Messages.ESICRegistrationNumberAlreadyExists;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // One NHibernate call runs per mode. Update uses the key bound from
                        // KeyField.
                        if ( mode == Enums.CRUDMode.Save )
                            session.Save( esicRegistration );
                        else if ( mode == Enums.CRUDMode.Update )
                            session.Update( esicRegistration, esicRegistration.EsicregistrationPid );

                        if ( mode == Enums.CRUDMode.OverWrite )
                            session.SaveOrUpdate( esicRegistration );

                        tx.Commit();
                        // The mode whose enum value is 0 gets the saved message, and every other
                        // mode gets the updated message.
                        this.Message = ( mode == 0 ? Messages.SavedSuceessfully : Messages.UpdatedSuceessfully );
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // Written only after a successful commit. The entry holds the key, the
                        // registration number, the name and the mode used.
                        AuditController.WriteAudit( esicRegistration.EsicregistrationPid.ToString(), esicRegistration.Esicregistrationno, esicRegistration.Esicregistrationname, null, mode, AuditController.AuditTypes.Esic_Registration );


                    } catch ( Exception Ex ) {
                        // Any exception in the try rolls the transaction back and sets the error
                        // result. ExcMessage joins the outer and inner messages with
                        // AppManager.NewLine.
                        tx.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = Messages.OperationFailed;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
                    }

                }
            }
        }

        /// <summary>
        /// Load data
        /// </summary> 

        void IModel.Load(Object c)
        {
            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                // Lists handle only the All filter. That branch does its own error check and
                // returns, so the check further down never runs for it.
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionList ) {
                    DAO.IDao dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EsicRegistrationDAO );
                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.All.ToString() ) {
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        if ( !ValueConverter.IsEmpty( this.ExcMessage ) ) {
                            this.Message = Messages.ListNotFound;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        this.ResultType = Enums.Result.Success;
                        return;
                    }

                    // Reached only when filterType is not All. No DAO call was made, so this tests
                    // whatever ExcMessage already held.
                    if ( !ValueConverter.IsEmpty( this.ExcMessage ) ) {
                        this.Message = Messages.ListNotFound;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }


                } else if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd && ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByID.ToString() ) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblEsicregistration esicRegistration = new TblEsicregistration();
                    try {
                        // Reads the row keyed by KeyField into the new instance, and any failure
                        // goes to the catch. Evict then detaches it, so the caller's edits are not
                        // flushed by this session.
                        session.Load( esicRegistration, ValueConverter.Int( Hash[ Constants.KeyField ] ) );
                        this.DataSource = esicRegistration;
                        session.Evict( esicRegistration );
                        this.ResultType = Enums.Result.Success;

                    } catch ( Exception Ex ) {
                        this.Message = Messages.ListNotFound;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
                        this.ResultType = Enums.Result.Error;
                    }
                }

            }
        }

        /// <summary>
        /// Delete Data 
        /// </summary>
        void IModel.Delete(Object c)
        {
            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd ) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try {
                        tx = session.BeginTransaction();
                        // Constants.ClassEsicRegistration is put in front of the integer key to
                        // form the HQL delete query, so only the numeric key reaches the query.
                        session.Delete( Constants.ClassEsicRegistration + ValueConverter.Int( Hash[ Constants.KeyField ] ) );
                        tx.Commit();
                        this.Message = Messages.DeletedSuceessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // The audit records the raw KeyField text, not the integer used in the
                        // query. Number and name are empty because the row is already deleted.
                        AuditController.WriteAudit( ValueConverter.Str( Hash[ Constants.KeyField ] ), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Esic_Registration );


                    } catch ( Exception Ex ) {
                        tx.Rollback();
                        this.Message = Messages.ListNotFound;
                        this.ExcMessage = Ex.Message + AppManager.NewLine + ( ( Ex.InnerException != null ) ? Ex.InnerException.Message : string.Empty );
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }
        }

    }
}
