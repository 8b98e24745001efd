/*
 * Reads loan ledger detail data and deletes detail records for the IModel layer, with each request
 * arriving as a HybridDictionary held in the inherited Hash. Load dispatches on an operation entry
 * to one of two DAOs' SelectData, or loads a single TblDepartment through NHibernate. Delete first
 * asks a DAO whether CheckRecordExist reports a record for this Hash. Only if it does not does
 * Delete run a query-based delete in a transaction and write a Loan_Release audit entry.
 */
using System;
using NHibernate;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPayDomain;
using EasyPay.Core;
using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly. Create, Update and Save map to the private Save with the
    /// OverWrite, Save and Update modes.
    /// </summary>
    public class M_LoanLedgerDetails : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        public M_LoanLedgerDetails()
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
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143677902))
                    {
                        // Two of the three operation values share this DAO; the middle branch uses
                        // the DAO that the loan and release models also use for several lookups.
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146609443));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684537))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143664733))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146609443));
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Checked after whichever branch ran: any non-empty ExcMessage turns the
                    // result into an Error with a generic message, while DataSource keeps what
                    // SelectData returned.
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
                            // Loads a TblDepartment by its Hash id and evicts it, so the
                            // DataSource copy is detached from the session.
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
                    // The DAO is created outside the try, so a failure inside ObjectFactory is not
                    // caught by this method.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146609443));
                    try
                    {
                        // When CheckRecordExist returns true, the delete is refused with an Alert,
                        // and the same text goes into both Message and ExcMessage. Because the
                        // return happens before BeginTransaction, no transaction is open and
                        // nothing needs rolling back. If CheckRecordExist throws, _trans is still
                        // null and the catch skips the rollback.
                        if (_dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146609467);
                            ExcMessage = StringTable.ResolveString(146609467);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        _trans = _session.BeginTransaction();
                        // The id appended to the query prefix and the id sent to the audit come
                        // from the same Hash key, so the audit entry names the deleted record.
                        _session.Delete(StringTable.ResolveString(146609660) + ValueConverter.Int(Hash[StringTable.ResolveString(143663865)]));
                        _trans.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // Unlike the other deletes, this audit call converts the id with
                            // ValueConverter.Str rather than Int and passes string.Empty rather
                            // than null as the fourth argument.
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143663865)]), string.Empty, string.Empty, string.Empty,
                                                Enums.CRUDMode.Delete, AuditController.AuditTypes.Loan_Release);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rolls back only when BeginTransaction had succeeded.
                        if (_trans != null)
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
