/*
 * Saves, loads and deletes loan transaction records from a dictionary of request values, using
 * either NHibernate or a DAO layer chosen by the dictionary's query key ("nhp" or "ado"). Each
 * IModel entry point stores the dictionary in Hash and reports its outcome only through
 * ResultType, Message, ExcMessage and, for loads, DataSource. The three save entry points all
 * funnel into saveData. On the NHibernate path saveData builds an entity through setObject and
 * writes it inside a session transaction. On the DAO path it picks insert or update from the
 * transaction key and writes an audit entry on success, and NHibernate deletes are audited the
 * same way.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for LoanTransactionDetails.
    /// </summary>
    public class M_LoanTransactionDetails : ModelBase, IModel
    {
        public M_LoanTransactionDetails()
        {

        }
        #region IModel Members

        /// <summary>
        /// Maps to CRUDMode.OverWrite, so the NHibernate path calls SaveOrUpdate and the success
        /// message is the updated one.
        /// </summary>
        void IModel.Save(object c)
        {
            saveData(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Maps to CRUDMode.Save, the only mode that calls session.Save and the only one that
        /// reports the added-success message.
        /// </summary>
        void IModel.Create(object c)
        {
            saveData(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            saveData(c, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Copies Hash values onto the given entity and returns that same object; anything that is
        /// not a TblLoantransaction comes back unchanged. Hash must already be set, which saveData
        /// does before calling this. The company id comes from Users rather than from Hash.
        /// </summary>
        private object setObject(object val, bool isEdit)
        {
            if (val is TblLoantransaction)
            {
                TblLoantransaction _TblLoantransaction = (TblLoantransaction)val;

                // saveData always passes true, so the key from KEY_TRANSACTION_PID is copied for
                // creates as well as updates.
                if (isEdit)
                {
                    //update record, update the primary key
                    _TblLoantransaction.LoantransactionPid =
                        ValueConverter.Int(Hash[DBParam.KEY_TRANSACTION_PID]);
                }

                //fill the hash into TblMyTable Object
                _TblLoantransaction.Loantransactionamount = ValueConverter.Dbl(Hash[DBParam.KEY_AMOUNT]);
                _TblLoantransaction.LoandistributionFid.LoandistributionPid = ValueConverter.Int(Hash[DBParam.KEY_DISTRIBUTION_PID]);
                // A direct cast rather than a converter, so KEY_DATE must hold a boxed DateTime.
                // Otherwise an InvalidCastException is thrown before saveData enters its try
                // block, and it reaches the caller.
                _TblLoantransaction.LoantransactionDate = (DateTime)(Hash[DBParam.KEY_DATE]);
                _TblLoantransaction.Loantransactionremarks = ValueConverter.Str(Hash[DBParam.KEY_REMARKS]);
                // The type key goes through Str, so it is a string, while the distribution key
                // above is converted to an int.
                _TblLoantransaction.LoantransactiontypeFid.LoantransactiontypePid = ValueConverter.Str(Hash[DBParam.KEY_TYPE_PID]);
                _TblLoantransaction.CompanyFid = Users.CompanyID;
            }
            return val;
        }

        /// <summary>
        /// Dispatches on KEY_QUERY. The "nhp" and "ado" checks are separate ifs, but one value can
        /// match only one of them, so at most one path runs. Any other value leaves the result
        /// fields as they were.
        /// </summary>
        private void saveData(object o, Enums.CRUDMode mode)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[DBParam.KEY_QUERY]) == ("nhp"))
                {
                    //convert the hashtable's contents into a TblMyTable object
                    TblLoantransaction _TblLoantransaction = (TblLoantransaction)setObject(new TblLoantransaction(), true);

                    //get the current hibernate session
                    ISession session = NHibernateHttpModule.CurrentSession;
                    //get the current transaction
                    ITransaction transaction = null;
                    try
                    {

                        //begin the transaction
                        transaction = session.BeginTransaction();

                        // Save and Update form an if/else pair while OverWrite is tested on its
                        // own; the modes are distinct, so each of the three triggers exactly one
                        // session call.
                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(_TblLoantransaction);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            session.Update(_TblLoantransaction, _TblLoantransaction.LoantransactionPid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(_TblLoantransaction);
                        }


                        //commit the transaction
                        transaction.Commit();

                        // Only Save yields the added message; Update and OverWrite both report
                        // updated.
                        this.Message = (mode == Enums.CRUDMode.Save) ? AppMsg.RECORD_ADDED_SUCCESS : AppMsg.RECORD_UPDATED_SUCCESS;

                        this.ExcMessage = String.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        //rollback the transaction
                        transaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        // A failure always reports the added-failure message, whatever the mode.
                        this.Message = AppMsg.RECORD_ADDED_FAILURE;
                        this.ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : String.Empty);


                    }
                }
                if (ValueConverter.Str(Hash[DBParam.KEY_QUERY]) == ("ado"))
                {
                    String strError = String.Empty;
                    int rightsID;

                    IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_COMMON_DAO);
                    // A record counts as new when the key is null or converts to an empty string.
                    // For example, a Hash without the key goes to InsertData, while one holding
                    // "42" goes to UpdateData.
                    bool inserted = ValueConverter.Str(Hash[DBParam.KEY_TRANSACTION_PID]) == String.Empty || Hash[DBParam.KEY_TRANSACTION_PID] == null;
                    if (inserted)
                    {
                        rightsID = dao.InsertData(Hash, out strError);
                    }
                    else
                    {
                        rightsID = dao.UpdateData(Hash, out strError);
                    }
                    // Any id above zero counts as success. Zero or below is a failure, with the
                    // DAO's error text placed in ExcMessage.
                    if (rightsID > 0)
                    {
                        ResultType = Enums.Result.Success;
                        // After an insert, the audit row uses the id returned by the insert; otherwise it
                        // uses the key from the hash. Only this path writes an audit entry on
                        // save.
                        EasyPay.Core.AuditController.WriteAudit(inserted ? rightsID.ToString() : ValueConverter.Str(Hash[DBParam.KEY_TRANSACTION_PID]), ValueConverter.Str(Hash[DBParam.KEY_BEFORE_DATA]), ValueConverter.Str(Hash[DBParam.KEY_AFTER_DATA]), ValueConverter.Str(Hash[DBParam.KEY_REASON]), mode, EasyPay.Core.AuditController.AuditTypes.Loan_Transaction);
                        Message = (mode == Enums.CRUDMode.Save) ? AppMsg.RECORD_ADDED_SUCCESS : AppMsg.RECORD_UPDATED_SUCCESS;
                        ExcMessage = String.Empty;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = AppMsg.RECORD_ADDED_FAILURE;
                        ExcMessage = strError;
                    }
                }

            }
        }

        /// <summary>
        /// Fills DataSource according to KEY_QUERY and KEY_MODE. The list, Loantransactionlist and
        /// edit modes use the loan transactions DAO, while common_data and
        /// subContractordataloadProjectID use the common DAO, all through SelectData with Hash as
        /// the filter.
        /// </summary>
        void IModel.Load(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[DBParam.KEY_QUERY]) == ("ado"))
                {
                    // This test stands apart from the else-if chain below. For "list" it runs, the
                    // chain then matches nothing, and only one query is issued.
                    if (ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("list"))
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_LOAN_TRANSACTIONS_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("Loantransactionlist"))
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_LOAN_TRANSACTIONS_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("edit"))
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_LOAN_TRANSACTIONS_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("common_data"))
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_COMMON_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("subContractordataloadProjectID"))
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(ObjKeys.CLASS_COMMON_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // SelectData reports problems through ExcMessage, and a non-empty value here
                    // overrides the Success set above. If no mode matched, the check reads
                    // ExcMessage as it stood before this call.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMsg.RETREIVE_ERROR;
                        ResultType = EasyPay.Base.Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[DBParam.KEY_QUERY]) == ("nhp") && ValueConverter.Str(Hash[DBParam.KEY_MODE]) == ("view"))
                {
                    // Loads the row by key into a fresh instance, then evicts it, so the returned
                    // object is detached and later session flushes do not track changes made to
                    // it.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblLoantransaction _Loantransaction = new TblLoantransaction();
                    try
                    {
                        session.Load(_Loantransaction, ValueConverter.Int(Hash[DBParam.KEY_TRANSACTION_PID]));
                        DataSource = _Loantransaction;
                        session.Evict(_Loantransaction);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = AppMsg.RETREIVE_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// Only the "nhp" query is handled here; any other value leaves the result fields
        /// unchanged.
        /// </summary>
        void IModel.Delete(object o)
        {
            if (o is HybridDictionary)
            {
                Hash = (HybridDictionary)o;
                if (ValueConverter.Str(Hash[DBParam.KEY_QUERY]) == ("nhp"))
                {
                    //get the current hibernate session
                    ISession session = NHibernateHttpModule.CurrentSession;
                    //get the current transaction
                    ITransaction transaction = null;
                    try
                    {
                        //begin the transaction
                        transaction = session.BeginTransaction();

                        // An HQL delete whose key is the Int conversion of KEY_TRANSACTION_PID, so
                        // only an integer is placed into the query text.
                        session.Delete("from TblLoantransaction where LoantransactionPid = " + ValueConverter.Int(Hash[DBParam.KEY_TRANSACTION_PID]));
                        //commit the transaction
                        transaction.Commit();

                        Message = AppMsg.RECORD_DELETE_SUCCESS;
                        ExcMessage = String.Empty;
                        this.ResultType = Enums.Result.Success;
                        // Runs only after a successful commit, recording the key with empty before
                        // and after data and a null reason.
                        EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash[DBParam.KEY_TRANSACTION_PID]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Loan_Transaction);
                    }
                    catch (Exception ex)
                    {
                        //rollback the transaction
                        transaction.Rollback();

                        // A failed delete reports the retrieve-error message and the exception
                        // text, including any inner exception's message.
                        Message = AppMsg.RETREIVE_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine +
                            (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

    }
}
