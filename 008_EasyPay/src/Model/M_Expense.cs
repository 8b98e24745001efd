/*
 * Adds, updates, reads and deletes expense-head records through the request's NHibernate session,
 * driven by a HybridDictionary of request values. Each entry point first stores that dictionary in
 * the inherited Hash, which the later steps read from. Save, Create and Update all hand off to
 * ModelInitializer with a different CRUD mode. ModelInitializer builds a TblExpense from Hash
 * through CreateOrUpadateClass, checks for a duplicate code on create and update, writes the
 * entity inside a transaction and records an audit entry. Load returns grid rows from the DAO or
 * one entity by key, and Delete removes one row by key; outcomes are reported through the
 * inherited Message, ExcMessage, ResultType and DataSource members rather than a return value.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using Conversion;
using EasyPay.Core;
using NHibernate;
namespace EasyPay.Model
{
    public class M_Expense:ModelBase,IModel
    {
        public M_Expense()
        {
                           
        }

        /// <summary>
        /// OverWrite mode goes through SaveOrUpdate and skips the duplicate-code check, so
        /// NHibernate decides between insert and update from the entity's key.
        /// </summary>
        void IModel.Save(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save mode runs the duplicate-code check and then inserts; it is the only mode that
        /// reports the "saved" message.
        /// </summary>
        void IModel.Create(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update mode runs the duplicate-code check and then updates the row whose key is
        /// ExpensePid from Hash.
        /// </summary>
        void IModel.Update(object c)
        {
            ModelInitializer(c, Enums.CRUDMode.Update);
        }             
        /// <summary>
        /// Copies request values from Hash onto the given entity and returns the same object;
        /// anything that is not a TblExpense comes back unchanged. Hash must already be set by the
        /// caller.
        /// </summary>
        private object CreateOrUpadateClass(Object c,bool addPrimaryKeyValueFlag)
        {
            if (c is TblExpense)
            {
                TblExpense pobj = (TblExpense)c;
                // ModelInitializer always passes true, so the key from the request decides which
                // row an update or overwrite targets.
                if (addPrimaryKeyValueFlag)
                {
                    pobj.ExpensePid = ValueConverter.Int(Hash[Constants.EXPENSE_EXPENSE_PID]);
                }
                pobj.Expensecode = ValueConverter.Str(Hash[Constants.EXPENSE_EXPENSECODE]);
                pobj.Expensename = ValueConverter.Str(Hash[Constants.EXPENSE_EXPENSENAME]);
                pobj.AttachCustomerInfo = ValueConverter.Bool(Hash[Constants.EXPENSE_ATTACHCUSTOMERINFO]);
                pobj.SalaryheadFid= ValueConverter.Int(Hash[Constants.EXPENSE_SALARYHEAD_FID]);
                // The company comes from the current user, not from the request, which scopes
                // every written row to the signed-in company.
                pobj.CompanyFid = Users.CompanyID;
            }

            return c;
        }
        /// <summary>
        /// Does nothing unless c is a HybridDictionary whose function type is "save"; in that case
        /// the previous Message, ResultType and DataSource are left as they were.
        /// </summary>
        private void ModelInitializer(Object c,Enums.CRUDMode CRUDmode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    // The mode is written into Hash before the DAO is created, so CheckRecordExist
                    // receives it along with the other request values.
                    Hash[APP_BL.Constants.FUNCTION_CRUD_MODE] = CRUDmode;
                    EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSE_OBJECTFACTORY_DAO);

                    TblExpense lobj = (TblExpense)CreateOrUpadateClass(new TblExpense(), true);

                    // Uses the session bound to the current HTTP request, so the write shares that
                    // request's unit of work.
                    ISession llobjSession = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;

                    try
                    {
                        tx = llobjSession.BeginTransaction();

                        // Only Save and Update check for an existing code; OverWrite goes straight
                        // to SaveOrUpdate.
                        if (CRUDmode == Enums.CRUDMode.Save || CRUDmode == Enums.CRUDMode.Update)
                        {
                            // When the DAO reports a match, the method returns with an Alert
                            // result before any write or commit, and ExcMessage carries the same
                            // user message as Message.
                            if (lobjDAO.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = Constants.USER_MSG_ENTERED_CODE_ALREADY_EXISTS;
                                ExcMessage = Constants.USER_MSG_ENTERED_CODE_ALREADY_EXISTS;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (CRUDmode == Enums.CRUDMode.Save)
                        {
                            llobjSession.Save(lobj);
                        }
                        else if (CRUDmode == Enums.CRUDMode.Update)
                        {
                            // Update is given ExpensePid explicitly as the identifier, so the row
                            // key is the one taken from Hash.
                            llobjSession.Update(lobj, lobj.ExpensePid);
                        }
                        if (CRUDmode == Enums.CRUDMode.OverWrite)
                        {
                            llobjSession.SaveOrUpdate(lobj);//Generic save or update
                        }

                        tx.Commit();

                        // Only Save reports "saved"; both Update and OverWrite report "updated".
                        Message = CRUDmode == Enums.CRUDMode.Save ? Constants.USER_MSG_SUCCESSFULLY_SAVED : Constants.USER_MSG_SUCCESSFULLY_UPDATED;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written after the commit, using the entity's key,
                        // code and name and the mode that was used.
                        AuditController.WriteAudit(lobj.ExpensePid.ToString(), lobj.Expensecode, lobj.Expensename, null, CRUDmode, AuditController.AuditTypes.Expense_Master);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the session work rolls the transaction back and turns
                        // the result into Error.
                        tx.Rollback();

                        ResultType = Enums.Result.Error;
                        Message = Constants.USER_MSG_SAVE_UPDATE_FAILED;
                        // The detail text joins the exception message with its inner exception's
                        // message on a new line, or with an empty string when there is no inner
                        // exception.
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }

                }
            }
        }
        /// <summary>
        /// Handles two request shapes chosen by function type: "load" returns a list from the DAO,
        /// and "save" with an edit load type returns one entity for a form.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_LOAD)
                {
                    // The list is fetched for either of two load types, a string-table value or
                    // the grid-bind constant; any other load type skips the DAO call.
                    if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == StringTable.ResolveString(144490636) || ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_GRID_BIND)
                    {
                        EasyPay.Model.DAO.IDao lobjDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.EXPENSE_OBJECTFACTORY_DAO);
                        // The DAO returns its error text through ExcMessage, and the check below
                        // turns any non-empty text into an Error result even though Success was
                        // just set.
                        DataSource = lobjDAO.SelectData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                    }
                    // This check also runs when no branch above matched, so it acts on whatever
                    // ExcMessage already held.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.USER_MSG_AN_ERROR_HAS_OCCURED;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_TYPE]) == APP_BL.Constants.FUNCTION_TYPE_SAVE)
                {
                    if (ValueConverter.Str(Hash[APP_BL.Constants.FUNCTION_LOAD_TYPE]) == Constants.FUNCTION_TYPE_EDIT)
                    {
                        ISession llobjSession = NHibernateHttpModule.CurrentSession;
                        TblExpense lobj = new TblExpense();
                        try
                        {
                            // Fills the new instance with the row whose key is in Hash; a missing
                            // row or a database error lands in the catch below.
                            llobjSession.Load(lobj, ValueConverter.Int(Hash[Constants.EXPENSE_EXPENSE_PID]));
                            DataSource = lobj;
                            // Evicting detaches the returned entity, so later edits to DataSource
                            // are not flushed by this session.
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
        /// Deletes the expense head whose key is in Hash, and only when the function type is
        /// "save".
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

                        // Builds the delete query by appending the key, converted to an integer,
                        // to a constant query prefix; for example, a key of 12 is appended as
                        // "12".
                        llobjSession.Delete(Constants.TBLEXPENSE_WHERE_EXPENSE_PID + ValueConverter.Int(Hash[Constants.EXPENSE_EXPENSE_PID]));

                        tx.Commit();

                        Message = Constants.USER_MSG_DELETE_SUCCESSFULL;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit records only the key taken from Hash, with an empty code and
                        // name, because no entity is loaded on this path.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[Constants.EXPENSE_EXPENSE_PID]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Expense_Master);
                    }
                    catch (Exception ex)
                    {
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
