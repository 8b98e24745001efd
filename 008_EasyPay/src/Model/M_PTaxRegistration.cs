/*
 * Maintains professional-tax registration records for the current company, working from the
 * HybridDictionary each IModel entry point stores in Hash. Create, Update and Save call
 * CRUDOperations with Save, Update or OverWrite. CRUDOperations records the mode in Hash, asks the
 * PTaxRgtn DAO to reject an existing record for Save and Update, then maps Hash onto a new
 * TblPtaxregistration and writes it through the request's NHibernate session in a transaction.
 * Load lists records through one of two DAOs or loads one entity by id and detaches it; Delete
 * removes one by id with HQL. Results go to Message, ExcMessage, ResultType and DataSource.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using System;
using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_PTaxRegistration : EasyPay.Model.ModelBase, IModel
    {

        #region "Constructor"

        public M_PTaxRegistration()
        {
        }

        #endregion

        #region "Interface Implementation(C.R.U.D)"
        /// <summary>
        /// OverWrite mode skips the existing-record check and writes with SaveOrUpdate.
        /// </summary>
        void IModel.Save(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Update);
        }

        #endregion
        /// <summary>
        /// Copies Hash onto a TblPtaxregistration; any other object passes through unchanged. The
        /// key is copied only when isCreate is true, and CompanyFid comes from the logged-in user
        /// rather than from Hash.
        /// </summary>
        private object MapObject(object c, bool isCreate)
        {
            if (c is EasyPayDomain.TblPtaxregistration)
            {
                EasyPayDomain.TblPtaxregistration DomainBankInfo = (EasyPayDomain.TblPtaxregistration)c;

                if (isCreate)
                {
                    DomainBankInfo.PtaxregistrationPid = ValueConverter.Int(Hash[EnumsPTAXRegistration.PTR.PtaxregistrationPid.ToString()]);
                }
                DomainBankInfo.Ptaxregistrationno = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationno.ToString()]);
                DomainBankInfo.Ptaxregistrationname = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationname.ToString()]);
                DomainBankInfo.Ptaxregistrationaddress1 = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationaddress1.ToString()]);
                DomainBankInfo.Ptaxregistrationaddress2 = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationaddress2.ToString()]);
                DomainBankInfo.Ptaxregistrationaddress3 = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationaddress3.ToString()]);
                DomainBankInfo.Ptaxregistrationaddress4 = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationaddress4.ToString()]);
                DomainBankInfo.Ptaxregistrationcity = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationcity.ToString()]);
                DomainBankInfo.Ptaxregistrationstate = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationstate.ToString()]);
                DomainBankInfo.Ptaxregistrationpincode = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationpincode.ToString()]);
                DomainBankInfo.Ptaxregistrationcountry = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxregistrationcountry.ToString()]);
                DomainBankInfo.Ptaxform = ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.Ptaxform.ToString()]);
                // A slab id that converts to 0 sets the slab reference to null. Any other value,
                // say 3, is written into SlabPid of the nested slab object already on the
                // instance, which would throw if that object were null.
                if (ValueConverter.Int(Hash[EnumsPTAXRegistration.PTR.PtaxSlabFid.ToString()]) == 0)
                {
                    DomainBankInfo.PtaxSlabFid = null;
                }
                else
                {
                    DomainBankInfo.PtaxSlabFid.SlabPid = ValueConverter.Int(Hash[EnumsPTAXRegistration.PTR.PtaxSlabFid.ToString()]);
                }
                DomainBankInfo.CompanyFid = Users.CompanyID;
            }
            return c;
        }
        /// <summary>
        /// Writes only when QueryMode is Disassembler, whereas the challan model writes under
        /// Assembler. Any other input leaves every result field unchanged.
        /// </summary>
        private void CRUDOperations(object c, Enums.CRUDMode CRUD)
        {
            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Disassembler.ToString())
                {
                    // The mode is stored in Hash before the DAO is used, so CheckRecordExist can
                    // tell an insert from an update when testing for an existing registration.
                    Hash[EnumsKeys.Key.CRUDMode.ToString()] = CRUD;
                    IDao dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTaxRgtn);

                    // Mapped before the try block, so a failure in MapObject reaches the caller
                    // instead of setting an Error result.
                    EasyPayDomain.TblPtaxregistration Domain = (EasyPayDomain.TblPtaxregistration)MapObject(new EasyPayDomain.TblPtaxregistration(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // The non-short-circuit | on two bools gives the same result as ||. A
                        // found record returns with an Alert result and the same text in Message
                        // and ExcMessage before the session writes anything.
                        if (CRUD == Enums.CRUDMode.Save | CRUD == Enums.CRUDMode.Update)
                        {
                            if (dao.CheckRecordExist((Hash), out ExcMessage) == true)
                            {
                                Message = (Messages.msg_ptax_data_exist);
                                ExcMessage = (Messages.msg_ptax_data_exist);
                                ResultType = (Enums.Result.Alert);
                                return;
                            }
                        }

                        if (CRUD == Enums.CRUDMode.Save)
                        {
                            session.Save(Domain);
                        }
                        else
                            if (CRUD == Enums.CRUDMode.Update)
                        {
                            // Update uses the id MapObject copied from Hash, so that key must hold
                            // the existing registration id.
                            session.Update(Domain, Domain.PtaxregistrationPid);
                        }

                        if (CRUD == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(Domain);
                        }
                        tx.Commit();
                        Message = CRUD == Enums.CRUDMode.Save ? (Messages.msg_save_success) : (Messages.msg_update_success);
                        ExcMessage = string.Empty;
                        ResultType = (Enums.Result.Success);
                        // Audit values come from the mapped entity, so after Save the id is
                        // whatever the session assigned to it.
                        AuditController.WriteAudit(Domain.PtaxregistrationPid.ToString(), Domain.Ptaxregistrationno, Domain.Ptaxregistrationname, null, CRUD, AuditController.AuditTypes.Profession_Tax_Registration);
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including one from the existing-record check, becomes an
                        // Error with both exception texts in ExcMessage.
                        tx.Rollback();
                        ResultType = (Enums.Result.Error);
                        Message = (Messages.msg_add_operation_fail);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        #region "Interface Implimentation(Load)"
        /// <summary>
        /// In Assembler mode eServiceMode picks a list DAO: CMBPTAXREGISTRATION, compared against
        /// the PTRG enum rather than EnumsKeys, uses PTaxRgtn, and PTREGISTRATIONLIST uses
        /// PTaxRgtnListSP. In Disassembler mode with SELECTPTAXREGISTRATION, one entity is loaded
        /// instead.
        /// </summary>
        void IModel.Load(object c)
        {

            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    IDao dao = null;

                    if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsPTAXRegistration.PTRG.CMBPTAXREGISTRATION.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTaxRgtn);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else
                        if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.PTREGISTRATIONLIST.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTaxRgtnListSP);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }

                    // A non-empty DAO error text turns the result into Error; with no matching
                    // mode, the test reads ExcMessage as this instance last left it.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = (Messages.msg_Error_Occurred);
                        ResultType = (Enums.Result.Error);
                        return;
                    }
                }
                else
                    if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Disassembler.ToString() && ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.SELECTPTAXREGISTRATION.ToString())
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblPtaxregistration Domain = new EasyPayDomain.TblPtaxregistration();
                    try
                    {
                        // session.Load fills the given instance with the state stored under the id
                        // from Hash; any exception from the session is reported as Error with both
                        // exception texts.
                        session.Load(Domain, ValueConverter.Int(Hash[EnumsPTAXRegistration.PTR.PtaxregistrationPid.ToString()]));
                        DataSource = Domain;
                        // Evict detaches the entity, so changes a caller makes to the object
                        // returned in DataSource are no longer tracked or flushed by this session.
                        session.Evict(Domain);
                        ResultType = (Enums.Result.Success);
                    }
                    catch (Exception ex)
                    {
                        Message = (Messages.msg_Error_Occurred);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = (Enums.Result.Error);
                    }
                }
            }

        }
        #endregion

        #region "Interface  Implimentation(Delete)"


        /// <summary>
        /// Delete also requires Disassembler mode and goes straight to the session, with no DAO and
        /// no existing-record check.
        /// </summary>
        void IModel.Delete(object c)
        {

            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Disassembler.ToString())
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // The id is converted to an integer before concatenation; a key of 7 gives
                        // "from TblPtaxregistration where PtaxregistrationPid = 7".
                        session.Delete("from TblPtaxregistration where PtaxregistrationPid = " + ValueConverter.Int(Hash[EnumsPTAXRegistration.PTR.PtaxregistrationPid.ToString()]));
                        tx.Commit();
                        Message = (Messages.msg_delete_success);
                        ExcMessage = string.Empty;
                        ResultType = (Enums.Result.Success);
                        // The audit id is the Hash entry read with ValueConverter.Str, not the
                        // integer conversion used in the query.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[EnumsPTAXRegistration.PTR.PtaxregistrationPid.ToString()]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Profession_Tax_Registration);
                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        Message = (Messages.msg_Error_Occurred);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = (Enums.Result.Error);
                    }
                }
            }
        }

        #endregion


    }
}
