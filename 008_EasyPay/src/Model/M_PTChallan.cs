/*
 * Persists and reads professional-tax challan records for the current company, driven by a
 * HybridDictionary of keyed values that each IModel entry point receives and keeps in the shared
 * Hash field. Create, Update and Save all funnel into CRUDOperations, each with a different CRUD
 * mode. CRUDOperations maps Hash onto a new TblPtchallan through MapObject and writes it through
 * the request's NHibernate session inside a transaction. It then repeats the insert or update
 * through the PTAXCHALLAN DAO and writes an audit entry. Load picks a DAO by the eServiceMode key,
 * and Delete removes a row by id with an HQL delete; outcomes go to Message, ExcMessage and
 * ResultType rather than being thrown.
 */
using EasyPay.Core;
using EasyPay.Model.DAO;
using System;
using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_PTChallan : EasyPay.Model.ModelBase, IModel
    {

        #region "Constructor"

        public M_PTChallan()
        {
        }

        #endregion

        #region "Interface Implementation(C.R.U.D)"
        /// <summary>
        /// Save maps to OverWrite mode, which becomes SaveOrUpdate on the session and makes no DAO
        /// call after the commit.
        /// </summary>
        void IModel.Save(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to Save mode, a session insert whose resulting id is copied back into Hash
        /// before the DAO insert and the audit read it.
        /// </summary>
        void IModel.Create(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update maps to Update mode, which updates the session entity under the id taken from
        /// Hash and then calls the DAO's UpdateData.
        /// </summary>
        void IModel.Update(object c)
        {
            CRUDOperations(c, Enums.CRUDMode.Update);
        }

        #endregion
        /// <summary>
        /// Copies Hash values onto the object only when it is a TblPtchallan; any other object is
        /// returned untouched. The primary key is copied only when isCreate is true, and the
        /// company comes from Users.CompanyID, not from Hash.
        /// </summary>
        private object MapObject(object c, bool isCreate)
        {
            if (c is EasyPayDomain.TblPtchallan)
            {
                EasyPayDomain.TblPtchallan DomainPTAxChallan = (EasyPayDomain.TblPtchallan)c;
                if (isCreate)
                {
                    DomainPTAxChallan.PtchallanPid = ValueConverter.Int(Hash[EnumsPtaxChallan.PC.PtchallanPid.ToString()]);
                }
                DomainPTAxChallan.CompanyFid = Users.CompanyID;
                DomainPTAxChallan.Challanplace = ValueConverter.Str(Hash[EnumsPtaxChallan.PC.Challanplace.ToString()]);
                // Direct unboxing: a null entry gives a null date, a boxed DateTime gives its
                // value, and any other type, such as a date string, throws InvalidCastException.
                DomainPTAxChallan.Dateofptchallan = (Nullable<DateTime>)Hash[EnumsPtaxChallan.PC.Dateofptchallan.ToString()];
                DomainPTAxChallan.EmployerbankinformationFid = ValueConverter.Int(Hash[EnumsPtaxChallan.PC.EmployerbankinformationFid.ToString()]);
                DomainPTAxChallan.Instrumentdated = (Nullable<DateTime>)Hash[EnumsPtaxChallan.PC.Instrumentdated.ToString()];
                DomainPTAxChallan.Instrumentno = ValueConverter.Str(Hash[EnumsPtaxChallan.PC.Instrumentno.ToString()]);
                DomainPTAxChallan.Instrumentpayableat = ValueConverter.Str(Hash[EnumsPtaxChallan.PC.Instrumentpayableat.ToString()]);
                DomainPTAxChallan.InterestAmount = ValueConverter.Dbl(Hash[EnumsPtaxChallan.PC.InterestAmount.ToString()]);
                DomainPTAxChallan.LessExcess = ValueConverter.Dbl(Hash[EnumsPtaxChallan.PC.LessExcess.ToString()]);
                // Writes through the nested MonthFid and PtregistrationFid references instead of
                // replacing them, so a null nested object on the instance passed in would throw
                // NullReferenceException here.
                DomainPTAxChallan.MonthFid.MonthPid = ValueConverter.Int(Hash[EnumsPtaxChallan.PC.MonthFid.ToString()]);
                DomainPTAxChallan.Otherinstrumentinfo = ValueConverter.Str(Hash[EnumsPtaxChallan.PC.Otherinstrumentinfo.ToString()]);
                DomainPTAxChallan.PaymentmodeFid = ValueConverter.Str(Hash[EnumsPtaxChallan.PC.PaymentmodeFid.ToString()]);
                DomainPTAxChallan.PtregistrationFid.PtaxregistrationPid = ValueConverter.Int(Hash[EnumsPtaxChallan.PC.PtregistrationFid.ToString()]);
                DomainPTAxChallan.Totalpt = ValueConverter.Dbl(Hash[EnumsPtaxChallan.PC.Totalpt.ToString()]);

            }
            return c;
        }
        /// <summary>
        /// Acts only when c is a HybridDictionary whose QueryMode is Assembler; otherwise it
        /// returns without touching any result field. The session write and commit come before the
        /// DAO call, so an exception from the DAO or audit step is reported as an error after the
        /// commit has already run.
        /// </summary>
        private void CRUDOperations(object c, Enums.CRUDMode CRUD)
        {
            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    // MapObject runs before the try block, so a bad cast or null nested reference
                    // propagates to the caller instead of setting ResultType to Error.
                    EasyPayDomain.TblPtchallan Domain = (EasyPayDomain.TblPtchallan)MapObject(new EasyPayDomain.TblPtchallan(), true);
                    // Open NHibernate Session
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;

                    try
                    {
                        tx = session.BeginTransaction();
                        if (CRUD == Enums.CRUDMode.Save)
                        {
                            session.Save(Domain);
                            // Copies the id the session holds after Save back into Hash; the DAO
                            // insert and the audit entry below both read PtchallanPid from Hash
                            // and would otherwise see the caller's value.
                            Hash[EnumsPtaxChallan.PC.PtchallanPid.ToString()] = Domain.PtchallanPid;
                        }
                        else
                            if (CRUD == Enums.CRUDMode.Update)
                        {
                            session.Update(Domain, Domain.PtchallanPid);
                        }

                        if (CRUD == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(Domain);
                        }
                        // committing the transaction after execution of insert, update or Overwrite statement successfully
                        tx.Commit();
                        // Second write path: the same Hash goes to the PTAXCHALLAN DAO, InsertData
                        // for Save and UpdateData for Update, while OverWrite makes no DAO call.
                        IDao DAO = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXCHALLAN);
                        if (CRUD == Enums.CRUDMode.Save)
                        {
                            DataSource = DAO.InsertData((Hash), out ExcMessage);
                        }
                        else
                            if (CRUD == Enums.CRUDMode.Update)
                        {
                            DataSource = DAO.UpdateData((Hash), out ExcMessage);
                        }

                        // Every mode except Save, OverWrite included, reports the update-success
                        // message. ExcMessage is cleared next, so error text the DAO returned
                        // through its out parameter is discarded and the result stays Success.
                        Message = CRUD == Enums.CRUDMode.Save ? (Messages.msg_save_success) : (Messages.msg_update_success);
                        ExcMessage = string.Empty;
                        ResultType = (Enums.Result.Success);
                        // For Save, the audit id is the value copied back after session.Save;
                        // employee name and code are read from Hash as the caller supplied them.
                        AuditController.WriteAudit(ValueConverter.Int(Hash[EnumsPtaxChallan.PC.PtchallanPid.ToString()]).ToString(), ValueConverter.Str(Hash[EnumsPtaxChallan.PC.EmployeeName.ToString()]), ValueConverter.Str(Hash[EnumsPtaxChallan.PC.Emp_CODE.ToString()]), null, CRUD, AuditController.AuditTypes.PTAX_Challan);
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the block lands here: the result becomes Error with the
                        // add-failure message, and ExcMessage joins the exception and
                        // inner-exception texts with AppManager.NewLine.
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
        /// Requires QueryMode Assembler; eServiceMode then picks the DAO. CPTAXCHALLANl,
        /// CPTAXCHALLANN, CLEE, CAPVAL and CDTL use PTAXEMPLOYEE, while LPTAXCHALLAN, VPT_CAPVAL
        /// and VPTEII use PTAXCHALLAN, each storing SelectData's result in DataSource.
        /// </summary>
        void IModel.Load(object c)
        {

            if ((c is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)c;
                if (ValueConverter.Str(Hash[EnumsKeys.Key.QueryMode.ToString()]) == EnumsKeys.Key.Assembler.ToString())
                {
                    IDao dao = null;

                    if ((ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CPTAXCHALLANl.ToString()) || (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CPTAXCHALLANN.ToString()))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXEMPLOYEE);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else
                        if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.LPTAXCHALLAN.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXCHALLAN);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CLEE.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXEMPLOYEE);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else
                        if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CAPVAL.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXEMPLOYEE);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else
                        if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.CDTL.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXEMPLOYEE);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.VPT_CAPVAL.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXCHALLAN);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }
                    else if (ValueConverter.Str(Hash[EnumsKeys.Key.eServiceMode.ToString()]) == EnumsKeys.Key.VPTEII.ToString())
                    {
                        dao = (IDao)ObjectFactory.CreateObject(FullClassName.PTAXCHALLAN);
                        DataSource = dao.SelectData((Hash), out ExcMessage);
                        ResultType = (Enums.Result.Success);
                    }

                    // Turns a non-empty DAO error text into an Error result. With no matching mode
                    // no DAO runs, and this test reads whatever ExcMessage this instance already
                    // held.
                    if (ValueConverter.IsEmpty(ExcMessage) == false)
                    {
                        Message = (Messages.msg_Error_Occurred);
                        ResultType = (Enums.Result.Error);
                    }
                }
            }

        }
        #endregion

        #region "Interface  Implimentation(Delete)"


        /// <summary>
        /// Unlike the write path, Delete requires QueryMode Disassembler, makes no DAO call, and
        /// takes the id from the PC_PK key rather than PtchallanPid.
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
                        // The id passes through ValueConverter.Int before concatenation, so an
                        // entry of 42 yields the query "from TblPtchallan where PtchallanPid =
                        // 42", and the session deletes the entities that query returns.
                        session.Delete("from TblPtchallan where PtchallanPid = " + ValueConverter.Int(Hash[EnumsPtaxChallan.PC.PC_PK.ToString()]));
                        tx.Commit();
                        Message = (Messages.msg_delete_success);
                        ExcMessage = string.Empty;
                        ResultType = (Enums.Result.Success);
                        // The audit entry carries only the id; name and code are blank.
                        AuditController.WriteAudit(ValueConverter.Int(Hash[EnumsPtaxChallan.PC.PC_PK.ToString()]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.PTAX_Challan);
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
