/*
 * Reads and deletes expense-claim detail and release rows, mostly through DAO calls. Each entry
 * point stores the incoming HybridDictionary in the inherited Hash. Load creates a DAO from a
 * string-table key and calls SelectData for four load types, switching to the ledger DAO for the
 * release-key type. Delete has two paths chosen by function type. For "load", it deletes through
 * the DAO and audits the row as a claim or a release. For "save", it deletes through a session
 * query inside a transaction. Save, Create and Update hand off to ModelInitializer with a CRUD
 * mode.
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
    public class M_ExpenseLedger_Details : ModelBase, IModel
    {
        public M_ExpenseLedger_Details()
        {
                           
        }

        void IModel.Save(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Maps Hash onto a TblDepartment, taking its key from the ledger-details key and its code
        /// and name from the expense code and name entries; other types come back unchanged.
        /// </summary>
        private object CreateOrUpadateClass(Object c,bool addPrimaryKeyValueFlag)
        {
            if (c is TblDepartment)
            {
                TblDepartment pobj = (TblDepartment)c;
                if (addPrimaryKeyValueFlag)
                {
                    pobj.DepartmentPid = ValueConverter.Int(Hash[Constants.EXPENSELEDGER_DETAILS_LEDGERDETAILS_PID]);
                }
                pobj.Departmentcode = ValueConverter.Str(Hash[Constants.EXPENSE_EXPENSECODE]);
                pobj.Departmentname = ValueConverter.Str(Hash[Constants.EXPENSE_EXPENSENAME]);
                pobj.CompanyFid = Users.CompanyID;
            }

            return c;
        }
        private void ModelInitializer(Object c,Enums.CRUDMode CRUDmode)
        {

        }
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.FUNCTION_TYPE]) == Constants.FUNCTION_TYPE_LOAD)
                {
                    // The DAO is created before the load type is tested, so it is created even
                    // when no branch matches.
                    EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604948));

                    if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_BIND)
                    {
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144482313))
                    {
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_CLAIM_KEY)
                    {
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EXPENSE_RELEASE_KEY)
                    {
                        // Only the release-key type replaces the DAO with the ledger DAO before
                        // selecting.
                        lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSELEDGER_OBJECTFACTORY_DAO);
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    // Any DAO error text turns the result into Error; an unmatched load type
                    // leaves DataSource untouched.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.FUNCTION_TYPE]) == Constants.FUNCTION_TYPE_LOAD)
                {
                    // On the "load" path the DAO performs the delete using the keys carried in
                    // Hash and reports failure only through ExcMessage.
                    EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146604948));

                    lobjDAO.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage != string.Empty)
                    {
                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        // ExcMessage is cleared on failure, so the caller receives only the
                        // generic error message and not the DAO's text.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = Constants.USER_MSG_DELETE_SUCCESSFULL;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                        // Compares the value stored under the AUDIT_CHILDTYPE key with that same
                        // constant. A match audits a release by its release key; anything else
                        // audits a claim detail by its details key. Both use the master employee
                        // id.
                        if (ValueConverter.Str(Hash[Constants.AUDIT_CHILDTYPE]) == Constants.AUDIT_CHILDTYPE)
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECLAIM_RELEASE_KEY]).ToString(), string.Empty, string.Empty, ValueConverter.Int(Hash[Constants.EXPENSELEDGER_MASTER_EMPLOYEE_FID]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Expense_Release);
                        }
                        else
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECLAIM_DETAILS_KEY]).ToString(), string.Empty, string.Empty, ValueConverter.Int(Hash[Constants.EXPENSELEDGER_MASTER_EMPLOYEE_FID]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Expense_Claim);
                        }
                    }
                }
                else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    ISession llobjSession = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = llobjSession.BeginTransaction();
                        // The delete query is chosen by load type. If neither type matches,
                        // nothing is deleted, but the transaction still commits and Success is
                        // reported.
                        if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144485038))
                        {
                            llobjSession.Delete(Constants.TBLEXPENSELEDGERRELEASE_WHERE_EXPENSERELEASE_PID + ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECLAIM_RELEASE_KEY]));
                        }
                        else if (ValueConverter.Str(Hash[Constants.FUNCTION_LOAD_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_EXPENSE_CLAIM_DETAILS)
                        {
                            // The details delete query is a string-table prefix with the integer
                            // details key appended.
                            llobjSession.Delete(StringTable.ResolveString(146604670) + ValueConverter.Int(Hash[Constants.EXPENSELEDGER_EXPENSECLAIM_DETAILS_KEY]));
                        }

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
