/*
 * Handles requests for TblBank and TblBankbranch records that arrive as a HybridDictionary, which
 * every entry point stores in base Hash before branching. Create, Save and Update go through
 * PersistData, which uses a selector key to send the dictionary to a DAO's InsertData or
 * UpdateData and then sets one combined success or error result. Delete removes either a bank or a
 * branch by id through an NHibernate session query in a transaction, with an audit entry for each.
 * Load either runs DAO queries or loads one bank or branch entity by id and detaches it from the
 * session.
 */
namespace EasyPay.Model
{
    using EasyPay.Core;
    using EasyPay.Model.DAO;
    using System;
    using System.Collections.Specialized;

    public class M_PF_YearMaster : ModelBase, IModel
    {
        public M_PF_YearMaster()
        {
        }

        /// <summary>
        /// Fills a TblBank or a TblBankbranch from base.Hash, chosen by the runtime type of data;
        /// any other type is returned unchanged. Some keys are shared by both shapes: one key feeds
        /// both Bankcode and Bankbranchcode, another both Bankname and Bankbranchname, and a third
        /// both BankhOaddress and Bankbranchaddress.
        /// </summary>
        private object MapToEntity(object data, bool includePid)
        {
            if (data is EasyPayDomain.TblBank)
            {
                EasyPayDomain.TblBank bank = (EasyPayDomain.TblBank) data;
                if (includePid)
                {
                    bank.BankPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(144338739)]);
                }
                bank.Bankcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(143262103)]);
                bank.Bankname = ValueConverter.Str(base.Hash[StringTable.ResolveString(143341191)]);
                bank.BankhOaddress = ValueConverter.Str(base.Hash[StringTable.ResolveString(143183851)]);
                bank.Accountwidth = ValueConverter.Int(base.Hash[StringTable.ResolveString(146636465)]);
                // CompanyFid is taken from Users.CompanyID, not from the dictionary.
                bank.CompanyFid = Users.CompanyID;
            }
            else if (data is EasyPayDomain.TblBankbranch)
            {
                EasyPayDomain.TblBankbranch branch = (EasyPayDomain.TblBankbranch) data;
                if (includePid)
                {
                    branch.BankbranchPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(144338565)]);
                }
                // BankFid must already be non-null on the branch, or this assignment throws a
                // NullReferenceException.
                branch.BankFid.BankPid = ValueConverter.Int(base.Hash[StringTable.ResolveString(144338646)]);
                branch.Bankbranchaddress = ValueConverter.Str(base.Hash[StringTable.ResolveString(143183851)]);
                branch.Bankbranchcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(143262103)]);
                branch.Bankbranchname = ValueConverter.Str(base.Hash[StringTable.ResolveString(143341191)]);
                branch.Bankbranchtelephone = ValueConverter.Str(base.Hash[StringTable.ResolveString(145663467)]);
                branch.Bsbcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636418)]);
                branch.Bsrcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636432)]);
                branch.Foreignbranch = ValueConverter.Bool(base.Hash[StringTable.ResolveString(146636134)]);
                branch.Ifscode = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636146)]);
                branch.Micrcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636096)]);
                branch.Swiftcode = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636113)]);
                branch.Userno = ValueConverter.Str(base.Hash[StringTable.ResolveString(146636065)]);
                branch.CompanyFid = Users.CompanyID;
            }
            return data;
        }

        /// <summary>
        /// mode only reaches the audit record; the selector key alone decides whether InsertData or
        /// UpdateData runs.
        /// </summary>
        private void PersistData(object data, Enums.CRUDMode mode)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // One DAO type serves all four selector values below.
                    IDao dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146663486));
                    // Of the four selector values, two call InsertData and two call UpdateData,
                    // and only the first insert value and the first update value write an audit
                    // entry.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144169094))
                    {
                        base.DataSource = dao.InsertData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                        // The audit uses DataSource converted to a string as the record id, so it
                        // runs only when the DAO reported no error text.
                        if (base.ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(base.DataSource), ValueConverter.Str(bag[StringTable.ResolveString(143341191)]), ValueConverter.Str(bag[StringTable.ResolveString(143278037)]), null, mode, AuditController.AuditTypes.PF_Year_Master);
                        }
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144155387))
                    {
                        base.DataSource = dao.UpdateData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                        if (base.ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(base.DataSource), ValueConverter.Str(bag[StringTable.ResolveString(143341191)]), ValueConverter.Str(bag[StringTable.ResolveString(143278037)]), null, mode, AuditController.AuditTypes.PF_Year_Master);
                        }
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144155360))
                    {
                        // Inserts without an audit entry; the shared check below still sets the
                        // result.
                        base.DataSource = dao.InsertData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144154888))
                    {
                        base.DataSource = dao.UpdateData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    // Compares with string.Empty, so a null ExcMessage counts as an error here.
                    // This check runs even when no selector matched, and in that case the outcome
                    // depends on the ExcMessage value already present.
                    if (base.ExcMessage == string.Empty)
                    {
                        base.Message = StringTable.ResolveString(146574816);
                        base.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Create(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Save);
        }

        void IModel.Delete(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction transaction = null;
                    // The selector key chooses which table to delete from: one value deletes a
                    // bank, another a branch, and any other value does nothing.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146636254))
                    {
                        try
                        {
                            transaction = currentSession.BeginTransaction();
                            // The bank id comes from the same key that MapToEntity copies into
                            // BankPid, and ISession.Delete(string) removes every object the
                            // resulting query selects.
                            currentSession.Delete(StringTable.ResolveString(146636201) + ValueConverter.Int(bag[StringTable.ResolveString(144338739)]));
                            transaction.Commit();
                            base.Message = StringTable.ResolveString(146574924);
                            base.ExcMessage = string.Empty;
                            base.ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(bag[StringTable.ResolveString(144338739)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bank);
                        }
                        catch (Exception exception)
                        {
                            transaction.Rollback();
                            base.Message = StringTable.ResolveString(143364489);
                            // Unlike the branch case, the inner exception's text is not kept; only
                            // the outer message plus a fixed resolved suffix is stored.
                            base.ExcMessage = exception.Message + StringTable.ResolveString(146636183);
                            base.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146635869))
                    {
                        try
                        {
                            transaction = currentSession.BeginTransaction();
                            // The branch id comes from the same key that MapToEntity copies into
                            // BankbranchPid.
                            currentSession.Delete(StringTable.ResolveString(146635818) + ValueConverter.Int(bag[StringTable.ResolveString(144338565)]));
                            transaction.Commit();
                            base.Message = StringTable.ResolveString(146574924);
                            base.ExcMessage = string.Empty;
                            base.ResultType = Enums.Result.Success;
                            // Audited under the Bank_Branch type, while the bank delete above uses
                            // Bank.
                            AuditController.WriteAudit(ValueConverter.Str(bag[StringTable.ResolveString(144338565)]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Bank_Branch);
                        }
                        catch (Exception exception)
                        {
                            transaction.Rollback();
                            base.Message = StringTable.ResolveString(143364489);
                            base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                            base.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(object data)
        {
            if (data is HybridDictionary)
            {
                HybridDictionary bag = (HybridDictionary) data;
                base.Hash = bag;
                if (ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(StringTable.ResolveString(146663486));
                    // All four selector values run the same SelectData call on the same DAO, and
                    // the whole dictionary, selector included, is passed to it; an unmatched value
                    // skips the query and leaves DataSource unset.
                    if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144173708))
                    {
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144169704))
                    {
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144169247))
                    {
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143367236))
                    {
                        base.DataSource = dao.SelectData(bag, out base.ExcMessage);
                        base.ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(base.ExcMessage))
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ResultType = Enums.Result.Error;
                    }
                }
                else if ((ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) && (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146636233)))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblBank entity = new EasyPayDomain.TblBank();
                    try
                    {
                        // Load throws when no row has this id, and that exception is reported as
                        // an Error below; Evict then detaches the loaded bank so later edits are
                        // not tracked by the session.
                        currentSession.Load(entity, ValueConverter.Int(bag[StringTable.ResolveString(144338739)]));
                        base.DataSource = entity;
                        currentSession.Evict(entity);
                        base.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exception)
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                        base.ResultType = Enums.Result.Error;
                    }
                }
                else if ((ValueConverter.Str(bag[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)) && (ValueConverter.Str(bag[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144338287)))
                {
                    NHibernate.ISession currentSession = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblBankbranch branch = new EasyPayDomain.TblBankbranch();
                    try
                    {
                        // The branch is read by the same id key that the branch delete uses, then
                        // detached in the same way.
                        currentSession.Load(branch, ValueConverter.Int(bag[StringTable.ResolveString(144338565)]));
                        base.DataSource = branch;
                        currentSession.Evict(branch);
                        base.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exception)
                    {
                        base.Message = StringTable.ResolveString(143364489);
                        base.ExcMessage = exception.Message + AppManager.NewLine + ((exception.InnerException != null) ? exception.InnerException.Message : string.Empty);
                        base.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Save(object data)
        {
            this.PersistData(data, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Update passes Update only for the audit record; the selector key still picks the DAO
        /// method.
        /// </summary>
        void IModel.Update(object data)
        {
            this.PersistData(data, Enums.CRUDMode.Update);
        }
    }
}
