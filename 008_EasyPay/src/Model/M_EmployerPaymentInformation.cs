/*
 * Employer payment information is kept in two ways, chosen by a routing value in the request
 * dictionary. Reads can go to DAO objects created by name, while writes, single-record loads and
 * deletes use the request's NHibernate session on TblEmployerpaymentinformation entities.
 * SaveRecord first stores the dictionary in Hash and only then calls CreateToDomainObject, which
 * reads Hash to fill a new entity. Each write or delete runs in its own transaction and rolls back
 * on an exception; after a successful commit it writes an audit entry through AuditController.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    public class M_EmployerPaymentInformation : ModelBase, IModel
    {
        void IModel.Save(object c)
        {
            SaveRecord(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies dictionary values onto the entity and returns the same object; any other argument
        /// type comes back unchanged. It reads Hash, so Hash must already hold the current request.
        /// </summary>
        private object CreateToDomainObject(object c, bool createFresh)
        {
            if (c is TblEmployerpaymentinformation)
            {
                TblEmployerpaymentinformation o = (TblEmployerpaymentinformation)c;
                // With createFresh, the primary key is also taken from the dictionary, so Update
                // and OverWrite can target an existing row by that key.
                if (createFresh)
                {
                    o.EmployerpaymentinformationPid = ValueConverter.Int(Hash[StringTable.ResolveString(146619193)]);
                }
                // PaymentmodeFid must already be an object, because this line only sets its key.
                // SaveRecord calls this method before its try block, so an exception here reaches
                // the caller with no Message or ResultType set.
                o.PaymentmodeFid.PaymentmodePid = ValueConverter.Str(Hash[StringTable.ResolveString(143211276)]);
                // A branch key above zero links the branch by id; for example, 12 sets
                // BankbranchPid to 12. Zero or a negative value drops the reference, so the row is
                // saved with no branch.
                if (ValueConverter.Int(Hash[StringTable.ResolveString(143211294)]) > 0)
                {
                    o.BankbranchFid.BankbranchPid = ValueConverter.Int(Hash[StringTable.ResolveString(143211294)]);
                }
                else
                {
                    o.BankbranchFid = null;
                }
                o.Bankaccountno = ValueConverter.Str(Hash[StringTable.ResolveString(146619365)]);
                o.Defaultbankforpayment = ValueConverter.Bool(Hash[StringTable.ResolveString(146619377)]);
                // The company comes from Users.CompanyID, not from the dictionary.
                o.CompanyFid = Users.CompanyID;
            }
            return c;
        }
        private void SaveRecord(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    TblEmployerpaymentinformation objT = (TblEmployerpaymentinformation)CreateToDomainObject(new TblEmployerpaymentinformation(), createFresh: true);
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        // One write runs per mode: Save inserts, Update updates using the entity's
                        // key, and OverWrite lets SaveOrUpdate decide from the identifier. Any
                        // other mode commits a transaction with no write but still reports
                        // success.
                        if (mode == Enums.CRUDMode.Save)
                        {
                            objSession.Save(objT);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            objSession.Update(objT, objT.EmployerpaymentinformationPid);
                        }
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            objSession.SaveOrUpdate(objT);
                        }
                        objTransaction.Commit();
                        // Only Save gets the create wording; Update and OverWrite share the update
                        // text.
                        Message = ((mode == Enums.CRUDMode.Save) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit is written after Commit, so it follows a stored change. Its
                        // code and name arguments come from two dictionary keys and the company
                        // from Users.
                        AuditController.WriteAudit(objT.EmployerpaymentinformationPid.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), ValueConverter.Str(Users.CompanyID), mode, AuditController.AuditTypes.Company_Bank_Information);
                    }
                    catch (Exception objException)
                    {
                        objTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        // ExcMessage joins the exception's message and, when present, its inner
                        // exception's message, with AppManager.NewLine between them.
                        ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Load has two paths. Under the DAO routing value, one of three action values selects a
        /// DAO (two of them use the same one) and SelectData returns the result. Under the session
        /// routing value with a matching action, one entity is loaded by its key.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503489))
                    {
                        IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144503489));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144634545))
                    {
                        IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503264))
                    {
                        IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144503489));
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // If no action matched, no DAO ran and ExcMessage keeps its earlier value,
                    // which this check still sees.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503489))
                {
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    TblEmployerpaymentinformation objT = new TblEmployerpaymentinformation();
                    try
                    {
                        // The entity is loaded by the integer key from the dictionary and then
                        // evicted, so changes the caller makes to DataSource are not tracked or
                        // flushed by the session.
                        objSession.Load(objT, ValueConverter.Int(Hash[StringTable.ResolveString(146619193)]));
                        DataSource = objT;
                        objSession.Evict(objT);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Delete uses only the session, under the session routing value, and removes rows through
        /// a query string that ISession.Delete runs.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        // The key is converted to an int before being appended, so only a number
                        // is added to the query prefix.
                        objSession.Delete(StringTable.ResolveString(146619331) + ValueConverter.Int(Hash[StringTable.ResolveString(146619193)]));
                        objTransaction.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The delete audit passes the key with empty code and name and no company.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(146619193)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Company_Bank_Information);
                    }
                    catch (Exception objException)
                    {
                        objTransaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = objException.Message + AppManager.NewLine + ((objException.InnerException != null) ? objException.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
