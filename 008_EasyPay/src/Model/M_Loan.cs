/*
 * Saves, reads and deletes loan records for a model layer that receives every request as a
 * HybridDictionary, which it keeps in the inherited Hash. A selector entry in Hash picks one of
 * two paths. The first builds a TblLoan from Hash and writes it through the current NHibernate
 * session inside a transaction. The second hands the whole Hash to a DAO created by ObjectFactory.
 * Save, Create and Update on IModel all funnel into the private Save with different CRUDModes, and
 * Load and Delete follow the same two-way split; outcomes are reported through the inherited
 * Message, ExcMessage, ResultType and DataSource rather than through return values.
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
    /// Implements IModel explicitly, so its operations are reachable only through an IModel
    /// reference. Each call replaces Hash with the incoming dictionary and overwrites the result
    /// fields, so the results of one call must be read before the next call on the same instance.
    /// </summary>
    public class M_Loan : EasyPay.Model.ModelBase, EasyPay.Model.IModel
    {
        public M_Loan()
        {
        }
        /// <summary>
        /// Save maps to OverWrite, which becomes SaveOrUpdate in the NHibernate path; Create maps
        /// to Save (an insert) and Update maps to Update.
        /// </summary>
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
        /// Copies the loan fields from Hash onto the given entity and returns the same object; an
        /// argument that is not a TblLoan comes back untouched. isCreate only decides whether the
        /// primary key LoanPid is read from Hash. The only caller passes true, so the key is always
        /// copied, and Save's Update and SaveOrUpdate calls depend on that key to target an
        /// existing row.
        /// </summary>
        private object GetLinkableEntities(object c, bool isCreate)
        {
            if (c is TblLoan)
            {
                TblLoan blloan = (TblLoan)c;
                if (isCreate)
                {
                    // LoanPid must be set before Save uses it as the id for Update.
                    blloan.LoanPid = ValueConverter.Int(Hash[StringTable.ResolveString(143228741)]);
                }
                blloan.Loancode = ValueConverter.Str(Hash[StringTable.ResolveString(143675905)]);
                blloan.LoanType = ValueConverter.Str(Hash[StringTable.ResolveString(143675841)]);
                blloan.LoanDescription = ValueConverter.Str(Hash[StringTable.ResolveString(143676022)]);
                // Lookup fields are plain casts, not conversions: a null entry stays null, but an
                // entry of any other type throws InvalidCastException. Save calls this method
                // before its try block, so that exception propagates out of Save instead of being
                // reported through ResultType.
                blloan.InteresttypeFid = (TblInteresttype)Hash[StringTable.ResolveString(143219309)];
                blloan.Interestrate = ValueConverter.Dbl(Hash[StringTable.ResolveString(143219326)]);
                blloan.Interestonclosingbal = ValueConverter.Bool(Hash[StringTable.ResolveString(143675862)]);
                blloan.InterestchargetypeFid = (TblInterestchargetype)Hash[StringTable.ResolveString(143675819)];
                blloan.InterestrecoverymethodFid = (TblInterestrecoverymethod)Hash[StringTable.ResolveString(143675790)];
                blloan.TdsApplicable = ValueConverter.Bool(Hash[StringTable.ResolveString(143467618)]);
                blloan.SbirateheadFid = (TblSbiratehead)Hash[StringTable.ResolveString(143028490)];
                blloan.S24TypeFid = (TblS24Type)Hash[StringTable.ResolveString(143028721)];
                // The company comes from the current user rather than from Hash, so any company
                // value in the dictionary is ignored.
                blloan.CompanyFid = Users.CompanyID;
                blloan.maxtenure = (double)ValueConverter.Flt(Hash[StringTable.ResolveString(143675484)]);
                blloan.eligibilityinmonth = (double)ValueConverter.Flt(Hash[StringTable.ResolveString(143675436)]);
            }
            return c;
        }
        /// <summary>
        /// Shared by Create, Update and Save. It does nothing unless c is a HybridDictionary and
        /// the selector entry matches one of the two values it recognises; otherwise the result
        /// fields keep whatever an earlier call left in them.
        /// </summary>
        private void Save(object c, Enums.CRUDMode eMode)
        {
            if (c is HybridDictionary)
            {
                // Stored in the inherited Hash so that GetLinkableEntities, which takes no
                // dictionary parameter, reads the same values.
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    // NHibernate path: a fresh TblLoan is filled from Hash and written in a single
                    // transaction.
                    TblLoan _Loan = (TblLoan)GetLinkableEntities(new TblLoan(), true);
                    ISession _session = NHibernateHttpModule.CurrentSession;
                    ITransaction _trans = null;
                    try
                    {
                        _trans = _session.BeginTransaction();
                        // Save inserts a new row, and Update writes to the row whose id is
                        // LoanPid. OverWrite is tested in a separate if, so exactly one of the
                        // three calls runs for these modes; any other mode commits an empty
                        // transaction.
                        if (eMode == Enums.CRUDMode.Save)
                        {
                            _session.Save(_Loan);
                        }
                        else if (eMode == Enums.CRUDMode.Update)
                        {
                            _session.Update(_Loan, _Loan.LoanPid);
                        }
                        if (eMode == Enums.CRUDMode.OverWrite)
                        {
                            _session.SaveOrUpdate(_Loan);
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
                        // _trans is still null if BeginTransaction itself threw, and then there is
                        // nothing to roll back.
                        if (_trans != null)
                        {
                            _trans.Rollback();
                        }
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        // Keeps both the outer and the inner exception message, joined by
                        // AppManager.NewLine.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // DAO path: the dictionary goes to the DAO as it is, and a second Hash entry
                    // chooses between insert and update. nResult starts at 0, so an operation
                    // value that matches neither branch falls through to the Error case below.
                    int nResult = 0;
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143282310))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142716870));
                        // The DAO fills ExcMessage through the out parameter. Success is set
                        // provisionally here and can be overridden by the nResult checks that
                        // follow.
                        nResult = _dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (nResult > 0)
                        {
                            // After an insert, the positive return value is passed as the first
                            // WriteAudit argument; the update branch below passes the LoanPid
                            // entry from Hash instead.
                            AuditController.WriteAudit(nResult.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(143675905)]), ValueConverter.Str(Hash[StringTable.ResolveString(143676022)]), null, eMode, AuditController.AuditTypes.Loan_Policy);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144903062))
                    {
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142716870));
                        nResult = _dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (nResult > 0)
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143228741)]).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(143675905)]), ValueConverter.Str(Hash[StringTable.ResolveString(143676022)]), null, eMode, AuditController.AuditTypes.Loan_Policy);
                        }
                    }
                    // Two negative DAO codes become Alerts with their own messages: -100 gives the
                    // first message and -101 the second. Any other result of 0 or less, including
                    // 0 when no branch ran, gives an Error and leaves the DAO's ExcMessage in
                    // place. A positive result keeps the Success set above.
                    if (nResult == -100)
                    {
                        ResultType = Enums.Result.Alert;
                        Message = StringTable.ResolveString(146609866);
                    }
                    else
                    {
                        if (nResult == -101)
                        {
                            ResultType = Enums.Result.Alert;
                            Message = StringTable.ResolveString(146609841);
                        }
                        else
                        {
                            if (nResult <= 0)
                            {
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills DataSource. In the DAO path an operation entry picks which DAO runs SelectData; in
        /// the NHibernate path a single TblLoan is read by id. If no branch matches, DataSource and
        /// ResultType are left untouched.
        /// </summary>
        void EasyPay.Model.IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143684537))
                    {
                        // The first operation value uses the same DAO as the Save path. The other
                        // five all use a second DAO with identical calls, so the only difference
                        // the DAO sees is the operation entry inside Hash.
                        IDao _dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(142716870));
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
                    // Checked after whichever branch ran: any non-empty ExcMessage turns the
                    // result into an Error with a generic message, while DataSource keeps whatever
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
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146609509))
                    {
                        ISession _session = NHibernateHttpModule.CurrentSession;
                        TblLoan _Loan = new TblLoan();
                        try
                        {
                            // Reads the row whose id is the LoanPid entry into the new instance. A
                            // failed load is caught below and reported as an Error.
                            _session.Load(_Loan, ValueConverter.Int(Hash[StringTable.ResolveString(143228741)]));
                            DataSource = _Loan;
                            // Evicting detaches the loan from the session, so later changes the
                            // caller makes to DataSource are not flushed by this session.
                            _session.Evict(_Loan);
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
        /// <summary>
        /// Delete acts only on the NHibernate selector value; for the DAO value it does nothing.
        /// </summary>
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
                        // NHibernate's Delete(string) runs the resolved query text with the
                        // integer id appended and deletes every entity the query returns. For
                        // example, an id of 42 produces the resolved prefix followed by 42.
                        _session.Delete(StringTable.ResolveString(146609514) + ValueConverter.Int(Hash[StringTable.ResolveString(143228741)]));
                        _trans.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit is written only after Commit succeeds. Code and description
                        // are passed empty because no entity was loaded to supply them.
                        AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143228741)]).ToString(), string.Empty,string.Empty, null,
                                             Enums.CRUDMode.Delete, AuditController.AuditTypes.Loan_Policy);
                    }
                    catch (Exception ex)
                    {
                        if (_trans != null)
                        {
                            _trans.Rollback();
                        }
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
    }
}
