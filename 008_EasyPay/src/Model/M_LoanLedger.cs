/*
 * Reads loan ledger data and deletes records for the IModel layer, taking each request as a
 * HybridDictionary stored in the inherited Hash. A selector entry in Hash routes Load either to a
 * DAO's SelectData or to an NHibernate load of a single TblDepartment by id. The same selector
 * routes Delete to a query-based NHibernate delete inside a transaction. Results are returned
 * through the inherited DataSource, Message, ExcMessage and ResultType.
 */
using System;
using NHibernate;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPayDomain;
using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly. Create, Update and Save are routed to the private Save with
    /// the same CRUDMode mapping that the loan model uses.
    /// </summary>
    public class M_LoanLedger : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        public M_LoanLedger()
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
        private object GetLinkableEntities(object c, bool isCreate)
        {
            return c;
        }
        private void Save(object c, Enums.CRUDMode eMode)
        {
        }
        void EasyPay.Model.IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created before the operation value is checked, so it is built
                    // even when neither branch matches and nothing is selected.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146609488));
                    // Both accepted operation values make the same SelectData call; the only thing
                    // that distinguishes them for the DAO is the operation entry inside Hash.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143278046))
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143678127))
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Any error text from the DAO turns the result into an Error with a generic
                    // message, and the method returns.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144266071))
                    {
                        ISession _session = NHibernateHttpModule.CurrentSession;
                        TblDepartment _Department = new TblDepartment();
                        try
                        {
                            // Loads a TblDepartment by the integer id under its own Hash key, then
                            // evicts it so the session no longer tracks the copy handed out as
                            // DataSource.
                            _session.Load(_Department, ValueConverter.Int(Hash[StringTable.ResolveString(144263409)]));
                            DataSource = _Department;
                            _session.Evict(_Department);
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
                        // Appends the id from the same Hash key used by Load to the resolved query
                        // prefix; Delete(string) removes every entity that query returns. No audit
                        // entry is written on this path.
                        _session.Delete(StringTable.ResolveString(146622961) + ValueConverter.Int(Hash[StringTable.ResolveString(144263409)]));
                        _trans.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // A null _trans means BeginTransaction failed, so a rollback is attempted
                        // only when a transaction was opened.
                        if (_trans != null) _trans.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
