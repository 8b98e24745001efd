/*
 * Manages an employee's payment information: payment mode, bank branch and account, codes, and
 * transfer ratio or fixed amount. The private Save builds a TblEmployeepaymentinformation from
 * Hash through Get and persists it in a session transaction, choosing insert, update or
 * save-or-update by CRUD mode. Load selects through two DAO types on DATA_METHOD_SAVE requests, or
 * reads one entity by PID through the NHibernate session on DATA_METHOD_LOAD. Delete removes a
 * record by PID through a query-based session delete. Results are reported through ResultType,
 * Message, ExcMessage and DataSource.
 */
namespace EasyPay.Model
{
    using System;
    using System.Collections.Specialized;
    using EasyPayDomain;
    using NHibernate;
    using DataConstants = EasyPayConstants.DataConstants;
    using Enums = EasyPay.Enums;
    using EasyPay.Model.DAO;
    public class M_EmployeePaymentInformation : ModelBase, IModel
    {
        public M_EmployeePaymentInformation()
        { }


        void IModel.Save(object c)
        {
            this.Save(c, EasyPay.Enums.CRUDMode.OverWrite);
        }


        void IModel.Create(object c)
        {
            this.Save(c, EasyPay.Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            this.Save(c, EasyPay.Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Fills the entity from fixed Hash keys and returns it. The foreign-key PIDs are written
        /// into the EmployeeFid, PaymentmodeFid and BankbranchFid objects, so all three must be
        /// non-null on the object passed in, or a NullReferenceException follows.
        /// </summary>
        object Get(object c, bool init)
        {
            if (c is TblEmployeepaymentinformation)
            {
                TblEmployeepaymentinformation data = (TblEmployeepaymentinformation)c;
                if (init)
                {
                    // The PID is taken from the pay-config PID key, and only when init is true.
                    data.EmployeepaymentinformationPid = Conversion.ValueConverter.Int(Hash[OBJ_EmpPayConfigConstants.OBJ_EMPLOYEEPAYCONFIG_EMPLOYEEPAYCONFIG_PID]);
                }
                data.CompanyFid = Users.CompanyID;
                data.EmployeeFid.EmployeePid = Conversion.ValueConverter.Int(Hash["Employeepid"]);
                data.PaymentmodeFid.PaymentmodePid = Conversion.ValueConverter.Str(Hash["Paymentmode"]);
                data.BankbranchFid.BankbranchPid = Conversion.ValueConverter.Int(Hash["Bankbranch"]);
                data.Bankaccountno = Conversion.ValueConverter.Str(Hash["Bankaccountno"]);
                data.Ecscode = Conversion.ValueConverter.Str(Hash["Ecscode"]);
                data.Userno = Conversion.ValueConverter.Str(Hash["Userno"]);
                data.Ledgerfolio = Conversion.ValueConverter.Str(Hash["Ledgerfolio"]);
                data.Accounttype = Conversion.ValueConverter.Str(Hash["Accounttype"]);                
                // The date uses a plain cast: null stays null, and any value that is not a
                // DateTime throws InvalidCastException.
                data.Employeepaymentinformationdateofeffect = (DateTime?)(Hash["DateOfEffect"]);
                data.Accountingcode = Conversion.ValueConverter.Str(Hash["Accountingcode"]);
                data.Swiftcode = Conversion.ValueConverter.Str(Hash["Swiftcode"]);
                data.Bankaccountname = Conversion.ValueConverter.Str(Hash["Accountname"]);                
                // The ratio and amount go through Dbl. Transferfixedamount is a flag, and the
                // amount it relates to comes from the "Transferamountfixed" key.
                data.Transferratio =Conversion.ValueConverter.Dbl(Hash["Transferratio"]);
                data.Transferfixedamount = Conversion.ValueConverter.Bool(Hash["Transferfixedamount"]);
                data.Transferamount = Conversion.ValueConverter.Dbl(Hash["Transferamountfixed"]);
                data.Employeepaymentinformationremarks = Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEEPAYMENTINFORMATION_REMARKS]);
                data.Eraaccount = Conversion.ValueConverter.Bool(Hash["EraAccount"]);
                data.Prioritynumber = Conversion.ValueConverter.Int(Hash["Prioritynumber"]);
            }

            return c;
        }


        void Save(object c, EasyPay.Enums.CRUDMode crudmode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The write runs only when DAO_METHOD equals DATA_METHOD_LOAD; other requests
                // leave the result members untouched.
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_LOAD)
                {
                    
                    // Passing init as true means the entity's PID comes from the request, which
                    // Update needs in order to target an existing row.
                    TblEmployeepaymentinformation data = (TblEmployeepaymentinformation)Get(new TblEmployeepaymentinformation(), true);
                    
                    {
                        ISession session = EasyPay.NHibernateHttpModule.CurrentSession;
                        ITransaction tran = null;
                        try
                        {
                            tran = session.BeginTransaction();

                            // Save inserts, Update updates the row with the entity's PID, and
                            // OverWrite lets NHibernate's SaveOrUpdate choose insert or update
                            // from the identifier. Any other mode writes nothing but still commits
                            // and reports success.
                            if (crudmode == EasyPay.Enums.CRUDMode.Save)
                            {
                                session.Save(data);
                            }
                            else if (crudmode == EasyPay.Enums.CRUDMode.Update)
                            {
                                session.Update(data, data.EmployeepaymentinformationPid);
                            }
                            else if (crudmode == EasyPay.Enums.CRUDMode.OverWrite)
                            {
                                session.SaveOrUpdate(data);
                            }
                            tran.Commit();
                            // Only Save gets the save message; Update and OverWrite both get the
                            // update message.
                            this.Message = crudmode == EasyPay.Enums.CRUDMode.Save ? DataConstants.DATA_MSG_SAVE_SUCCESS : DataConstants.DATA_MSG_UPDATE_SUCCESS;
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            // Any failure rolls the transaction back and reports a generic error
                            // message, with the exception text in ExcMessage.
                            tran.Rollback();
                            this.ResultType = Enums.Result.Error;
                            this.Message = DataConstants.DATA_MSG_ERROR_OCCURRED;
                            this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                        }
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
                {
                    // The DAO is chosen per action. DAO_LOAD_EMPLOYEE_PAYMENT_INFO uses
                    // OBJ_DAO_SELECT_EMP_PAYCONFIG, while the list, bank-name, account-number,
                    // ECS-code and user-number checks all use OBJ_DAO_SELECT_EMPPAYCONFIG.
                    IDao _dao;
                    // To list employee paymodes
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_PAYMENT_INFO)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMP_PAYCONFIG);

                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                                        // To list employee paymodes
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LIST_EMPLOYEE_PAYMENT_INFO)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMPPAYCONFIG);

                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Check bankname and code
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_BANKNAME)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMPPAYCONFIG);
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    // Check only accountnumber preeset or not
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_ACCNUM)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMPPAYCONFIG);
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    // Check ECS Code preset or not
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_ECSCODE)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMPPAYCONFIG);
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    // Check Userno preset or not
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_USRNO)
                    {
                        _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_SELECT_EMPPAYCONFIG);
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    // A non-empty ExcMessage turns the preset Success into an Error. Because the
                    // check also runs when no action matched, it can pick up text left by an
                    // earlier call on this instance.
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_LOAD)
                {
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_PAYMENT_INFO)
                    {
                        ISession session = EasyPay.NHibernateHttpModule.CurrentSession;

                        TblEmployeepaymentinformation data = new TblEmployeepaymentinformation();
                        try
                        {
                            // The entity is loaded by the pay-config PID and then evicted, so
                            // edits to DataSource are not flushed by the session.
                            session.Load(data, Conversion.ValueConverter.Int(Hash[OBJ_EmpPayConfigConstants.OBJ_EMPLOYEEPAYCONFIG_EMPLOYEEPAYCONFIG_PID]));
                            this.DataSource = data;
                            session.Evict((data));
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                            this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }            
                 
               

            }
        }


        /// <summary>
        /// Runs only when DAO_METHOD equals DATA_METHOD_DELETE. The string passed to
        /// ISession.Delete is a query made of OBJ_EMPLOYEEPAYMENTINFORMATION_CLASS followed by the
        /// PID, and every object it returns is deleted inside a transaction. Unlike the image
        /// model, no audit entry is written.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_DELETE)
                {
                    ISession session = EasyPay.NHibernateHttpModule.CurrentSession;
                    ITransaction tran = null;
                    try
                    {
                        tran = session.BeginTransaction();
                        session.Delete(DataConstants.OBJ_EMPLOYEEPAYMENTINFORMATION_CLASS + Conversion.ValueConverter.Int(Hash[OBJ_EmpPayConfigConstants.OBJ_EMPLOYEEPAYCONFIG_EMPLOYEEPAYCONFIG_PID]));
                        tran.Commit();
                        this.Message = DataConstants.DATA_MSG_DELETE_SUCCESS;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception e)
                    {
                        // On failure the transaction is rolled back and the load-error message is
                        // reported, with the exception text in ExcMessage.
                        tran.Rollback();
                        this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                        this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

    }
}
