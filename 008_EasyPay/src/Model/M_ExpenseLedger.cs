/*
 * Handles expense-claim ledger rows and the release records tied to them. Save, Create and Update
 * all go to ModelInitializer with a CRUD mode. For the "save" function type, ModelInitializer maps
 * Hash onto a TblExpenseledger (setting keys on its employee, expense, customer, location and
 * month references) and writes it in a transaction. For the "load" function type, it instead sends
 * Hash to a DAO's InsertData or UpdateData and audits the claim or release by key. Load sends each
 * known load type to SelectData, or to SelectDataSet for releases, on one of two DAOs, or loads
 * one entity by key for editing. Delete removes one ledger row by key.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using Conversion;
using NHibernate;
using EasyPay.Core;
namespace EasyPay.Model
{
    public class M_ExpenseLedger:ModelBase,IModel
    {
        public M_ExpenseLedger()
        {
                           
        }

        /// <summary>
        /// OverWrite mode lets SaveOrUpdate choose between insert and update; it is also passed to
        /// the audit calls on the DAO paths.
        /// </summary>
        void IModel.Save(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save mode inserts the entity built from Hash.
        /// </summary>
        void IModel.Create(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update mode updates the row whose key is ExpenseledgerPid from Hash.
        /// </summary>
        void IModel.Update(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies request values from Hash onto the given ledger entity and returns it; any other
        /// type comes back unchanged. Hash must already be set by the caller.
        /// </summary>
        private object CreateOrUpadateClass(Object c,bool addPrimaryKeyValueFlag)
        {
            if (c is TblExpenseledger)
            {
                TblExpenseledger pobj = (TblExpenseledger)c;
                if (addPrimaryKeyValueFlag)
                {
                    pobj.ExpenseledgerPid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSELEDGER_PID]);
                }
                
                // Sets the key on the entity's existing EmployeeFid reference instead of assigning
                // a new object, so that reference must already exist on a fresh TblExpenseledger.
                pobj.EmployeeFid.EmployeePid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EMPLOYEE_FID]);
                pobj.Expenseamount = ValueConverter.Dbl(Hash[Constants.EXPENSELEDGER_EXPENSEAMOUNT]);
                // A date field that still holds the date-picker placeholder is stored as null. Any
                // other value has the calendar marker text removed before it is parsed as a date.
                if (ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSECLAIMDATE]) == Constants.DATEPICKER)
                {
                    pobj.Expenseclaimdate = null;
                }
                else
                {
                    pobj.Expenseclaimdate = ValueConverter.Date(ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSECLAIMDATE]).Replace(Constants.DATEPICKER_CALENDAR, string.Empty));
                }

                // The customer link is optional: a key above 0 sets it on the existing reference,
                // and 0 or a negative key clears the reference to null.
                if (ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECUSTOMER_FID]) > 0)
                {
                    pobj.ExpensecustomerFid.ExpensecustomerPid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECUSTOMER_FID]);
                }
                else
                {
                    pobj.ExpensecustomerFid = null;
                }

                // The customer location follows the same rule: a key above 0 links it, and
                // anything else stores null.
                if (ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECUSTOMERLOCATION_FID]) > 0)
                {
                    pobj.ExpensecustomerlocationFid.ExpensecustomerlocationPid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECUSTOMERLOCATION_FID]);
                }
                else
                {
                    pobj.ExpensecustomerlocationFid = null;
                }

                // The expense head reference is always set, with no check for a key of 0.
                pobj.ExpenseFid.ExpensePid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSE_FID]);
                if (ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSEFROMDATE]) == Constants.DATEPICKER)
                {
                    pobj.Expensefromdate = null;
                }
                else
                {
                    pobj.Expensefromdate = ValueConverter.Date(ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSEFROMDATE]).Replace(Constants.DATEPICKER_CALENDAR, string.Empty));
                }
                if (ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSETODATE]) == Constants.DATEPICKER)
                {
                    pobj.Expensetodate = null;
                }
                else
                {
                    pobj.Expensetodate = ValueConverter.Date(ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSETODATE]).Replace(Constants.DATEPICKER_CALENDAR, string.Empty));
                }
                // The day count, rate, claimed amount and sanctioned amount are all held as
                // doubles, and none of them is derived from the others here.
                pobj.Expensenoofdays = ValueConverter.Dbl(Hash[Constants.EXPENSELEDGER_EXPENSENOOFDAYS]);
                pobj.Expenserateperday = ValueConverter.Dbl(Hash[Constants.EXPENSELEDGER_EXPENSERATEPERDAY]);
                pobj.Expenseremarks = ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSEREMARKS]);
                pobj.Expensesanctionedamount = ValueConverter.Dbl(Hash[Constants.EXPENSELEDGER_EXPENSESANCTIONEDAMOUNT]);
                // The sanctioning employee is stored as a plain integer key, unlike the claimant,
                // which is set through a reference object.
                pobj.ExpensesantionedbyEmployeeFid= ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSESANCTIONEDBY_EMPLOYEE_FID]);
                if (ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSESANCTIONEDDATE]) == Constants.DATEPICKER)
                {
                    pobj.Expensesantioneddate = null;
                }
                else
                {
                    pobj.Expensesantioneddate = ValueConverter.Date(ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSESANCTIONEDDATE]).Replace(Constants.DATEPICKER_CALENDAR, string.Empty));
                }               
                // The month is set through its reference object, and the company comes from the
                // current user rather than from the request.
                pobj.MonthFid.MonthPid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_MONTH_FID]);
                pobj.CompanyFid = Users.CompanyID;
            }

            return c;
        }
        /// <summary>
        /// Serves two request shapes chosen by function type: "save" writes the mapped entity
        /// through the session, and "load" runs insert or update calls on a DAO chosen by load
        /// type. Any other function type changes nothing.
        /// </summary>
        private void ModelInitializer(Object c,Enums.CRUDMode CRUDmode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    // The key is always copied from Hash, so Update and OverWrite act on the row
                    // the caller names.
                    TblExpenseledger lobj = (TblExpenseledger)CreateOrUpadateClass(new TblExpenseledger(), true);

                    ISession llobjSession = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = llobjSession.BeginTransaction();
                        // The write proceeds without any existence or duplicate check.
                        if (CRUDmode == Enums.CRUDMode.Save)
                        {
                            llobjSession.Save(lobj);
                        }
                        else if (CRUDmode == Enums.CRUDMode.Update)
                        {
                            llobjSession.Update(lobj, lobj.ExpenseledgerPid);
                        }
                        if (CRUDmode == Enums.CRUDMode.OverWrite)
                        {
                            llobjSession.SaveOrUpdate(lobj);//Generic save or update
                        }
                        tx.Commit();

                        // Only Save reports "saved"; Update and OverWrite report "updated".
                        Message = CRUDmode == Enums.CRUDMode.Save ? Constants.USER_MSG_SUCCESSFULLY_SAVED : Constants.USER_MSG_SUCCESSFULLY_UPDATED;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit key, voucher number, expense name and employee id are read
                        // from Hash, not from the written entity.
                        if(ExcMessage==string.Empty)
                            AuditController.WriteAudit(ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSELEDGER_PID]).ToString(), ValueConverter.Str(Hash[Constants.EXPENSELEDGER_VOUCHERNO]), ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSENAME]), ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EMPLOYEE_FID]).ToString(), CRUDmode, AuditController.AuditTypes.Expense_Claim);
                    }
                    catch (Exception ex)
                    {
                        // Rollback is attempted only when a transaction was started and is still
                        // active.
                        if (tx != null && tx.IsActive)
                            tx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }

                }
                else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_LOAD)
                {
                    // Inserts through the DAO and treats the returned DataSource, converted to an
                    // integer, as the new ledger key for the claim audit.
                    if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144498287))
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        DataSource = lobjDAO.InsertData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        // The audit is written only when the DAO returned an empty error text.
                        if (ExcMessage == string.Empty)
                        {
                            int lintExpenseLedgerPid = ValueConverter.Int(DataSource);
                            AuditController.WriteAudit(lintExpenseLedgerPid.ToString(), ValueConverter.Str(Hash[Constants.EXPENSELEDGER_VOUCHERNO]), ValueConverter.Str(Hash[Constants.EXPENSELEDGER_EXPENSENAME]), ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EMPLOYEE_FID]).ToString(), CRUDmode, AuditController.AuditTypes.Expense_Claim);
                        }
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144497355))
                    {
                        // Inserts a release through the same DAO and audits it as a release, using
                        // the returned key plus fields read from string-table keys in Hash.
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        DataSource = lobjDAO.InsertData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            int lintReleasePid = ValueConverter.Int(DataSource);
                            AuditController.WriteAudit(lintReleasePid.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146633797)]), ValueConverter.Str(Hash[StringTable.ResolveString(144497423)]), ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EMPLOYEE_FID]).ToString(), CRUDmode, AuditController.AuditTypes.Expense_Release);
                        }
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144496652))
                    {
                        // Updates a release; because UpdateData's return value is not used as a
                        // key, the audit key is read from Hash instead.
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        DataSource = lobjDAO.UpdateData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            int lintReleasePid = ValueConverter.Int(Hash[StringTable.ResolveString(144496357)]);
                            AuditController.WriteAudit(lintReleasePid.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146633797)]), ValueConverter.Str(Hash[StringTable.ResolveString(144497423)]), ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EMPLOYEE_FID]).ToString(), CRUDmode, AuditController.AuditTypes.Expense_Release);
                        }
                    }
                    // Applies to all three DAO branches: any DAO error text turns the result into
                    // Error, while DataSource keeps whatever the DAO returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// For the "load" function type, picks a branch by load type and fills DataSource from a
        /// DAO query; for "save" with the edit load type, loads one entity by key.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_LOAD)
                {
                    // The branches differ only in which DAO is created and which select method is
                    // called. The full Hash, load type included, is passed to the DAO each time.
                    if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_BIND)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_CLAIM)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_CLAIM_EMPLOYEE_MONTH)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_CLAIM_MONTH)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EMPLOYEE)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNO)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EMPLOYEE_LAST_VOUCHERNODATE)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_MONTH)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_LOAD_TYPE_EMPLOYEE_EXPENSE)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_CLAIM_RELEASE)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604829));
                        // The release branch is the only one that calls SelectDataSet instead of
                        // SelectData.
                        DataSource = lobjDAO.SelectDataSet(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    // An unmatched load type makes no DAO call, so DataSource and ResultType stay
                    // as they were unless ExcMessage already held text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(146604996))
                    {
                        ISession llobjSession = NHibernateHttpModule.CurrentSession;
                        TblExpenseledger lobj = new TblExpenseledger();
                        try
                        {
                            // Fills the new instance with the row whose key is in Hash, and the
                            // catch below turns a missing row or a database error into an Error
                            // result.
                            llobjSession.Load(lobj, ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSELEDGER_PID]));
                            DataSource = lobj;
                            // Evicting detaches the entity, so later changes to DataSource are not
                            // written back by this session.
                            llobjSession.Evict(lobj);

                            ResultType = Enums.Result.Success;

                        }
                        catch (Exception ex)
                        {
                            Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                            ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one ledger row by its key from Hash, and only when the function type is "save";
        /// no audit entry is written on this path.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    ISession llobjSession = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = llobjSession.BeginTransaction();

                        // The integer key is appended to a constant query prefix to form the
                        // delete statement.
                        llobjSession.Delete(Constants.TBLEXPENSELEDGER_WHERE_EXPENSELEDGER_PID + ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSELEDGER_PID]));

                        tx.Commit();

                        Message = Constants.USER_MSG_DELETE_SUCCESSFULL;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back the transaction and reports Error, with the
                        // exception and inner exception text in ExcMessage.
                        tx.Rollback();

                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;

                    }
                }
            }

        }

    }
}
