/*
 * Manages ESIC challans, which are payment records with instrument details and contribution totals
 * per month and registration. Each request is a HybridDictionary of form values. Save, Create and
 * Update pass a mode to the private Save, which fills a TblEsicchallan through BindData, writes it
 * inside an NHibernate transaction and audits it after the commit. Load either lists data through
 * the challan or employee DAO, as filterType decides, or loads one challan by KeyField and
 * detaches it. Delete removes a challan through an HQL query and audits the removal.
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
    public class M_Esic : ModelBase, IModel
    {

        public M_Esic()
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
        /// Copies the challan form fields from Hash onto the entity, so Save must store Hash first.
        /// Any object that is not a TblEsicchallan passes through unchanged.
        /// </summary>
        private Object BindData(Object c, bool blnNew)
        {
            if ( c is TblEsicchallan ) {

                TblEsicchallan esic = ( TblEsicchallan )c;
                // Save always passes true, so the key always comes from KeyField.
                if ( blnNew )
                    esic.EsicchallanPid = ValueConverter.Int( Hash[ Constants.KeyField ] );

                esic.CompanyFid = Users.CompanyID;
                // These lines write into referenced objects instead of replacing them. A new
                // TblEsicchallan must already hold non-null MonthFid and EsicregistrationFid, or
                // these lines throw NullReferenceException.
                esic.MonthFid.MonthPid = ValueConverter.Int( Hash[ "cboMonth" ] );
                esic.EsicregistrationFid.EsicregistrationPid = ValueConverter.Int( Hash[ "cboesicregistrationno" ] );
                esic.EmployerbankinformationFid = ValueConverter.Int( Hash[ "simplecomboBankAccountNumber" ] );
                esic.Instrumentno = ValueConverter.Str( Hash[ "txtInstrumentno" ] );
                // This is an unboxing cast, not a conversion, and the challan date below works the
                // same way. The entry must be a boxed DateTime or null; anything else, such as a
                // date string, throws InvalidCastException.
                esic.Instrumentdated = ( DateTime? )Hash[ "txtInstrumentdated" ];
                esic.Instrumentpayableat = ValueConverter.Str( Hash[ "txtInstrumentPayableAt" ] );
                esic.Otherinstrumentinfo = ValueConverter.Str( Hash[ "txtOtherInstrumentInfo" ] );
                esic.Dateofesicchallan = ( DateTime? )Hash[ "txtDateOfEsicChallan" ];
                esic.Esicchallanno = ValueConverter.Str( Hash[ "txtEsicChallanNo" ] );
                // The four totals are converted with ValueConverter.Dbl. The bank account combo
                // above becomes an integer key, while the payment mode stays a string.
                esic.TotalSubscribers = ValueConverter.Dbl( Hash[ "txtTotalNoOfSubscribers" ] );
                esic.TotalesicWages = ValueConverter.Dbl( Hash[ "txtTotalEsicWages" ] );
                esic.TotalesicEmployer = ValueConverter.Dbl( Hash[ "txtTotalEsicEmployer" ] );
                esic.TotalesicEmployee = ValueConverter.Dbl( Hash[ "txtTotalEsicEmployee" ] );
                esic.Esicchallanstation = ValueConverter.Str( Hash[ "txtEsicChallanStation" ] );
                esic.Esicchallandepositedby = ValueConverter.Str( Hash[ "txtEsicChallanDepositedBy" ] );
                esic.PaymentmodeFid = ValueConverter.Str( Hash[ "cboPaymentMode" ] );
            }
            return c;
        }

        private void Save(Object c, Enums.CRUDMode mode)
        {

            if ( c is HybridDictionary ) {
                Hash = ( HybridDictionary )c;
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd ) {
                    // Binding happens before the try, so an invalid date cast goes to the caller
                    // rather than producing an error result.
                    TblEsicchallan EsicChallan = ( TblEsicchallan )BindData( new TblEsicchallan(), true );
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;

                    try {
                        tx = session.BeginTransaction();
                        // One NHibernate call runs per mode. Update uses the key bound from
                        // KeyField.
                        if ( mode == Enums.CRUDMode.Save )
                            session.Save( EsicChallan );
                        else if ( mode == Enums.CRUDMode.Update )
                            session.Update( EsicChallan, EsicChallan.EsicchallanPid );

                        if ( mode == Enums.CRUDMode.OverWrite )
                            session.SaveOrUpdate( EsicChallan );

                        tx.Commit();
                        // The mode whose enum value is 0 gets the saved message, and every other
                        // mode gets the updated message.
                        this.Message = ( mode == 0 ? Messages.SavedSuceessfully : Messages.UpdatedSuceessfully );
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // Runs only after the commit and records the request's year and month.
                        // cboMonth is read with ToString directly, so it must be present in Hash.
                        AuditController.WriteAudit( EsicChallan.EsicchallanPid.ToString(), ValueConverter.Str( Hash[ "cboYear" ] ), Hash[ "cboMonth" ].ToString(), null, mode, AuditController.AuditTypes.ESIC_Challan );


                    } catch ( Exception Ex ) {
                        // Any exception in the try rolls back and sets the error result.
                        // ExcMessage joins the outer and inner messages with AppManager.NewLine.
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
                if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionList ) {
                    // dao starts null and is only set inside a matching branch, so an unmatched
                    // filterType makes no DAO call.
                    DAO.IDao dao = null;
                    // All and AlreadyGeneratedChallan read from the challan DAO. Combo, ByCombo,
                    // ByCriteria, ESICChallanMadeFor and ByName go to the employee DAO. Each
                    // branch passes the whole Hash, filterType included, to SelectData.
                    if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.All.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EsicChallanDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.Combo.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByCombo.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;

                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByCriteria.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;

                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ESICChallanMadeFor.ToString() || ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByName.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EmployeeDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;

                    } else if ( ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.AlreadyGeneratedChallan.ToString() ) {
                        dao = ( DAO.IDao )ObjectFactory.CreateObject( Constants.EsicChallanDAO );
                        this.DataSource = dao.SelectData( Hash, out this.ExcMessage );
                        this.ResultType = Enums.Result.Success;
                    }



                    // Runs after whichever branch matched, and a non-empty ExcMessage from
                    // SelectData turns the result into an error. With no match, it tests whatever
                    // ExcMessage already held.
                    if ( !ValueConverter.IsEmpty( this.ExcMessage ) ) {
                        this.Message = Messages.ListNotFound;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }


                } else if ( ValueConverter.Str( Hash[ Constants.Action ] ) == Constants.ActionAdd && ValueConverter.Str( Hash[ "filterType" ] ) == Enums.ListFilter.ByID.ToString() ) {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblEsicchallan shift = new TblEsicchallan();
                    try {
                        // Reads the challan keyed by KeyField into the new instance, and any
                        // failure goes to the catch. Evict then detaches it, so later edits by the
                        // caller are not flushed by this session.
                        session.Load( shift, ValueConverter.Int( Hash[ Constants.KeyField ] ) );
                        this.DataSource = shift;
                        session.Evict( shift );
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
                        // Constants.ClassEsicChallan is put in front of the integer key to form
                        // the HQL delete query.
                        session.Delete( Constants.ClassEsicChallan + ValueConverter.Int( Hash[ Constants.KeyField ] ) );
                        tx.Commit();
                        this.Message = Messages.DeletedSuceessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // The audit key is the same integer turned back into text, so it matches
                        // the key used in the query.
                        AuditController.WriteAudit( ValueConverter.Int( Hash[ Constants.KeyField ] ).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.ESIC_Challan );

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
