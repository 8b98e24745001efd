/*
 * Saves, reads and deletes loan release data for the IModel layer, with each request arriving as a
 * HybridDictionary held in the inherited Hash. A selector entry chooses between writing a
 * TblBranch through the current NHibernate session in a transaction and passing the whole Hash to
 * a DAO. In the DAO case, an empty or missing id entry means insert and anything else means
 * update. Each DAO write is followed by an audit entry when the DAO reports no error. Load
 * dispatches on an operation entry to one of two DAOs or loads a TblBranch by id, and Delete runs
 * a query-based delete.
 */
using System;
using System.Collections.Specialized;
using NHibernate;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;
namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly. Save maps to OverWrite, Create to Save and Update to Update,
    /// all through the private Save.
    /// </summary>
    public class M_LoanRelease : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        public M_LoanRelease()
        {
        }
        void EasyPay.Model.IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }
        void EasyPay.Model.IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void EasyPay.Model.IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Returns its argument unchanged, so the entity built in Save carries no values copied
        /// from Hash.
        /// </summary>
        private object GetLinkableEntities(object c, bool isCreate)
        {
            return c;
        }
        private void Save(object c, Enums.CRUDMode eMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // The new TblBranch goes to NHibernate with only the state its constructor
                    // gives it, and for Update the id passed is that same BranchPid.
                    TblBranch _Branch = (TblBranch)GetLinkableEntities(new TblBranch(), true);
                    ISession _session = NHibernateHttpModule.CurrentSession;
                    ITransaction _trans = null;
                    try
                    {
                        _trans = _session.BeginTransaction();
                        // Save inserts, and Update writes by BranchPid. OverWrite is tested
                        // separately and becomes SaveOrUpdate; any other mode commits an empty
                        // transaction.
                        if (eMode == Enums.CRUDMode.Save)
                        {
                            _session.Save(_Branch);
                        }
                        else if (eMode == Enums.CRUDMode.Update)
                        {
                            _session.Update(_Branch, _Branch.BranchPid);
                        }
                        if (eMode == Enums.CRUDMode.OverWrite)
                        {
                            _session.SaveOrUpdate(_Branch);
                        }
                        _trans.Commit();
                        // Only Save mode gets the first message; Update and OverWrite share the
                        // second.
                        Message = eMode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        _trans.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // DAO path: one DAO serves both insert and update. The local excMessage
                    // collects the DAO's error text, and ExcMessage is set only after the outcome
                    // is known.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144221909));
                    int nResult = 0;
                    string excMessage;
                    // An id entry that is empty or absent means a new record. For example, an
                    // empty string calls InsertData, while "7" calls UpdateData.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143663580)]) == string.Empty || Hash[StringTable.ResolveString(143663580)] == null)
                    {
                        nResult = _dao.InsertData(Hash, out excMessage);

                        // The audit is written only when the DAO reports no error text. After an
                        // insert, the DAO's return value is passed as the first argument.
                        if (excMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(nResult), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]),
                               ValueConverter.Str(Hash[StringTable.ResolveString(143251504)]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]),eMode, AuditController.AuditTypes.Loan_Release);
                        }
                    }
                    else
                    {
                        // For an update, the audit's first argument is the id taken from Hash
                        // rather than the DAO's return value.
                        nResult = _dao.UpdateData(Hash, out excMessage);

                        if (excMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143663580)]), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]),
                               ValueConverter.Str(Hash[StringTable.ResolveString(143251504)]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), eMode, AuditController.AuditTypes.Loan_Release);
                        }
                    }
                    // Success requires a positive return value. The message follows eMode rather
                    // than which DAO call ran, so a Create whose Hash carries an id runs
                    // UpdateData but reports the Save-mode message.
                    if (nResult > 0)
                    {
                        ResultType = Enums.Result.Success;
                        Message = eMode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ExcMessage = string.Empty;
                    }
                    else
                    {
                        // Any result of 0 or less is an Error carrying the DAO's text; this model
                        // gives no negative code its own Alert.
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = excMessage;
                    }
                }
            }
        }
        /// <summary>
        /// Fills DataSource from a DAO or from a single NHibernate load. If no branch matches,
        /// DataSource and ResultType are left untouched.
        /// </summary>
        void EasyPay.Model.IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143663764))
                    {
                        // Only the first operation value uses this DAO. The remaining seven go to
                        // the shared lookup DAO with identical calls, differing only in the
                        // operation entry inside Hash.
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(144221909));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684537))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684347))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684286))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143683917))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    } 
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143683868))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684053))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(142984965))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any error text left by SelectData turns the result into an Error with a
                    // generic message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144318656))
                    {
                        ISession _session = NHibernateHttpModule.CurrentSession;
                        TblBranch _Branch = new TblBranch();
                        try
                        {
                            // Loads a TblBranch by the integer id under its Hash key, then evicts
                            // it so the session does not track the DataSource copy.
                            _session.Load(_Branch, ValueConverter.Int(Hash[StringTable.ResolveString(143063131)]));
                            DataSource = _Branch;
                            _session.Evict(_Branch);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        void EasyPay.Model.IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession _session = NHibernateHttpModule.CurrentSession;
                    ITransaction _trans = null;
                    try
                    {
                        _trans = _session.BeginTransaction();
                        // Uses the same Hash id key as Load, appended to the resolved query
                        // prefix; Delete(string) removes every entity the query returns. No audit
                        // entry is written here.
                        _session.Delete(StringTable.ResolveString(146609586) + ValueConverter.Int(Hash[StringTable.ResolveString(143063131)]));
                        _trans.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        _trans.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
