/*
 * Writes a challan record from a request dictionary through NHibernate and then mirrors the write
 * through a DAO; it also selects and deletes challan data. Create, Update and Save differ only in
 * the CRUD mode they pass to Perform_LWFChallan. That method fills a new TblLwfchallan from the
 * dictionary, writes it in a session transaction and commits. Only after the commit does it run
 * the DAO insert or update and write the audit entry. Each IModel method first stores the incoming
 * HybridDictionary in Hash, and reports its outcome through DataSource, Message, ExcMessage and
 * ResultType. Input that is not a HybridDictionary, or whose gate entry does not match, leaves all
 * of these unchanged.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPayDomain;
using NHibernate;
namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so Save, Create, Update, Load and Delete can
    /// be called only through an IModel reference, not on an M_LWFChallan variable.
    /// </summary>
    public class M_LWFChallan : ModelBase, IModel
    {
        #region Constructor
        public M_LWFChallan()
        {

        }
        #endregion
        #region " Interface Implementation "
        /// <summary>
        /// Save maps to OverWrite, which writes the entity with SaveOrUpdate and runs no DAO call,
        /// so only the session write and the audit entry happen.
        /// </summary>
        void IModel.Save(object source)
        {
            Perform_LWFChallan(source, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create maps to Save mode: the session inserts the entity, the new key is copied back
        /// into the dictionary, and the DAO insert runs after the commit.
        /// </summary>
        void IModel.Create(object source)
        {
            Perform_LWFChallan(source, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update mode needs the dictionary to carry the existing row's key, because session.Update
        /// is given that key as the identifier.
        /// </summary>
        void IModel.Update(object source)
        {
            Perform_LWFChallan(source, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies dictionary entries onto the given entity and returns the same object; any object
        /// that is not a TblLwfchallan comes back untouched. The id flag decides whether the
        /// primary key is read from the dictionary. The company key always comes from
        /// Users.CompanyID, never from the request.
        /// </summary>
        private object LWFChallanPopulator(object o, bool id)
        {
            if (o is TblLwfchallan)
            {
                TblLwfchallan lwfchallan = (TblLwfchallan)o;
                if (id)
                {
                    lwfchallan.LwfchallanPid = ValueConverter.Int(Hash[StringTable.ResolveString(143777663)]);
                }
                lwfchallan.CompanyFid = Users.CompanyID;
                // Both date entries are cast directly, so each must hold a DateTime or null; any
                // other type throws InvalidCastException. The populator is called before
                // Perform_LWFChallan enters its try block, so that exception leaves the method.
                lwfchallan.Dateoflwfchallan = (DateTime?)Hash[StringTable.ResolveString(143459741)];
                lwfchallan.EmployerbankinformationFid = ValueConverter.Int(Hash[StringTable.ResolveString(143423749)]);
                lwfchallan.Instrumentdated = (DateTime?)Hash[StringTable.ResolveString(143615668)];
                lwfchallan.Instrumentno = ValueConverter.Str(Hash[StringTable.ResolveString(143615707)]);
                lwfchallan.Instrumentpayableat = ValueConverter.Str(Hash[StringTable.ResolveString(143615618)]);
                // Month and registration are set as ids on the objects the entity already
                // references, not by assigning new objects, so MonthFid and LwfregistrationFid
                // must be non-null here or a NullReferenceException follows.
                lwfchallan.MonthFid.MonthPid = ValueConverter.Int(Hash[StringTable.ResolveString(143379750)]);
                lwfchallan.Otherinstrumentinfo = ValueConverter.Str(Hash[StringTable.ResolveString(143615332)]);
                lwfchallan.PaymentmodeFid = ValueConverter.Str(Hash[StringTable.ResolveString(143614938)]);
                lwfchallan.LwfregistrationFid.LwfregistrationPid = ValueConverter.Int(Hash[StringTable.ResolveString(143563937)]);
                // The count and total entries all pass through ValueConverter.Dbl and are stored
                // as doubles.
                lwfchallan.ManagerCount = ValueConverter.Dbl(Hash[StringTable.ResolveString(143459405)]);
                lwfchallan.SupervisorCount = ValueConverter.Dbl(Hash[StringTable.ResolveString(143459422)]);
                lwfchallan.TotalEmployeeCount = ValueConverter.Dbl(Hash[StringTable.ResolveString(143459434)]);
                lwfchallan.TotallwfEmployee = ValueConverter.Dbl(Hash[StringTable.ResolveString(146611256)]);
                lwfchallan.TotallwfEmployer = ValueConverter.Dbl(Hash[StringTable.ResolveString(146611217)]);
                lwfchallan.TotallwfInterest = ValueConverter.Dbl(Hash[StringTable.ResolveString(146611438)]);
            }
            return o;
        }
        private void Perform_LWFChallan(object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                // Writes run only when the gate entry equals this resolved value; Delete in this
                // class requires a different value.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The id flag is true so that Update and OverWrite can target an existing row
                    // by its key.
                    TblLwfchallan objLWFChallan = (TblLwfchallan)LWFChallanPopulator(new TblLwfchallan(), true);
                    // The session comes from NHibernateHttpModule rather than being opened here,
                    // so this method neither opens nor disposes it.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(objLWFChallan);
                            // The generated key is written back into Hash. Hash is the caller's
                            // dictionary object, not a copy, so the DAO insert, the audit call and
                            // the caller all see the new id.
                            Hash[StringTable.ResolveString(143777663)] = objLWFChallan.LwfchallanPid;
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            // Update attaches the new, unloaded instance as the persistent object
                            // with that key, so its field values are written on commit.
                            session.Update(objLWFChallan, objLWFChallan.LwfchallanPid);
                        }
                        // This is a separate if rather than an else-if, but the three modes are
                        // distinct values, so only one write branch runs for any mode.
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objLWFChallan);
                        }
                        // The DAO step runs after Commit, so a DAO failure cannot undo the entity
                        // write that has already been committed.
                        transaction.Commit();
                        DAO.IDao objDAO = (DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146611399));
                        // ExcMessage is cleared first so that only an error from this DAO call can
                        // turn the result into Error. In OverWrite mode no DAO call runs, so it
                        // stays empty.
                        ExcMessage = string.Empty;
                        if (mode == Enums.CRUDMode.Save)
                        {
                            DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        }
                        // Save mode gets its own message; Update and OverWrite share the other
                        // one.
                        Message = mode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327);
                        ResultType = Enums.Result.Success;
                        // An error text from the DAO overrides the Success set above, even though
                        // the entity commit has already happened.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143279899);
                            ResultType = Enums.Result.Error;
                        }
                        //TO WRITE AUDIT TRAIL
                        Core.AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143777663)]).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(146611414)]), ValueConverter.Str(Hash[StringTable.ResolveString(146633797)]), null
                           , mode, Core.AuditController.AuditTypes.LWF_Challan);
                    }
                    catch (Exception ex)
                    {
                        // Errors from the DAO call or the audit call arrive after Commit, so
                        // Rollback runs only when the session write itself did not commit. The
                        // error fields below are set in both cases.
                        if (!transaction.WasCommitted)
                        {
                            transaction.Rollback();
                        }
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        // ExcMessage joins the exception text and the inner exception text with
                        // AppManager.NewLine; the second part is empty when there is no inner
                        // exception.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the same gate value as the writes, then compares a dispatch entry against seven
        /// resolved values. Each match creates one of two DAOs by name and passes the whole
        /// dictionary to SelectData. A value that matches none leaves DataSource and ResultType as
        /// they were.
        /// </summary>
        void IModel.Load(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = null;
                    // The first branch accepts either of two dispatch values and sends both to the
                    // same DAO.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143682077) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144492047))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143773016))
                    {
                        // This DAO name is the same one the write path uses for InsertData and
                        // UpdateData.
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146611399));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143683756))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143001786))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503264))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144505600))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146611399));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143773727))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146611399));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // If SelectData left an error text, the Success set by the branch is replaced
                    // with Error and the general failure message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Requires a different gate value from the writes. The integer id is appended to a
        /// resolved prefix, and the resulting string is passed to ISession.Delete(string), which
        /// deletes every object that query returns.
        /// </summary>
        void IModel.Delete(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // ValueConverter.Int turns the id entry into an integer before it is
                        // appended; for example, an entry of 12 adds the digits 12 to the end of
                        // the prefix. This id key differs from the one the populator reads.
                        session.Delete(string.Concat(StringTable.ResolveString(146611361), ValueConverter.Int(Hash[StringTable.ResolveString(145448660)])));
                        transaction.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        //TO WRITE AUDIT TRAIL
                        Core.AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(145448660)]).ToString(), string.Empty, string.Empty, null
                            , Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.LWF_Challan);
                    }
                    catch (Exception ex)
                    {
                        // Rollback is skipped when the failure came from the audit call after
                        // Commit, so a committed delete stays in place while the result reports
                        // Error.
                        if (!transaction.WasCommitted)
                        {
                            transaction.Rollback();
                        }
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
