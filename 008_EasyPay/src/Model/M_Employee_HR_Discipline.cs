/*
 * Maps disciplinary-record requests onto the TblDiscipline NHibernate entity. Writes and
 * single-record reads go through the per-request NHibernate session, and list reads go through
 * DAOs. Hash must be set before EntityBuilder runs, because every value it copies comes from
 * there. The private Save builds an entity, then saves, updates or save-or-updates it in one
 * transaction chosen by CRUD mode, and audits after the commit. Load lists data for a Create
 * action or, for the M_Discipline action and source, loads one entity and detaches it; Delete
 * removes a record through a query string inside a transaction.
 */
using System;
using EasyPayDomain;
using EasyPay.Utils;
using static EasyPay.Enums;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using NHibernate;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Employee_HR_Discipline : ModelBase, IModel
    {
        public M_Employee_HR_Discipline()
        {

        }
        void IModel.Save(object c)
        {
            Save(c, CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, CRUDMode.Update);
        }

        /// <summary>
        /// Copies request values onto a TblDiscipline; any other object is returned untouched. Save
        /// always passes isCreate true, so updates also take DisciplinePid from Hash. CompanyFid
        /// comes from the logged-in user, not the request. Assigning into EmployeeFid, OffenceFid
        /// and ActionFid requires those references to be non-null on the entity passed in.
        /// </summary>
        private object EntityBuilder(object c, bool isCreate)
        {
            if (c is TblDiscipline)
            {
                TblDiscipline entity = (TblDiscipline)c;

                if (isCreate)
                {
                    entity.DisciplinePid = ValueConverter.Int(Hash[ColumnAlias.DisciplinePid]);
                }

                entity.CompanyFid = Users.CompanyID;
                entity.EmployeeFid.EmployeePid = ValueConverter.Int(Hash[ColumnAlias.EmployeeFid]);
                // This is a direct unboxing cast, so Hash must hold a DateTime or null here; a
                // string value throws InvalidCastException.
                entity.Dateofoffence = (DateTime?)Hash[ColumnAlias.Dateofoffence];
                // Zero or a negative id clears the reference so no offence is linked. For example,
                // OffenceFid "0" gives null, and "7" sets OffencePid to 7; ActionFid below follows
                // the same rule.
                if (ValueConverter.Int(Hash[ColumnAlias.OffenceFid]) > 0)
                {
                    entity.OffenceFid.OffencePid = ValueConverter.Int(Hash[ColumnAlias.OffenceFid]);
                }
                else
                    entity.OffenceFid = null;
                entity.Offenceindetail = ValueConverter.Str(Hash[ColumnAlias.Offenceindetail]);
                entity.Explanationbyemployee = ValueConverter.Str(Hash[ColumnAlias.Explanationbyemployee]);
                if (ValueConverter.Int(Hash[ColumnAlias.ActionFid]) > 0)
                {
                    entity.ActionFid.ActionPid = ValueConverter.Int(Hash[ColumnAlias.ActionFid]);
                }
                else
                    entity.ActionFid = null;
                entity.DisciplineRemarks = ValueConverter.Str(Hash[ColumnAlias.DisciplineRemarks]);
            }

            return c;
        }

        /// <summary>
        /// Acts only for a HybridDictionary whose Action is M_Discipline. The entity is built
        /// before the transaction opens, so a conversion error in EntityBuilder escapes this method
        /// instead of being reported through ResultType.
        /// </summary>
        private void Save(object c, CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline)
                {
                    TblDiscipline entity = (TblDiscipline)EntityBuilder(new TblDiscipline(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_Discipline);
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        if (mode == CRUDMode.Save)
                        {
                            session.Save(entity);
                        }
                        else if (mode == CRUDMode.Update)
                        {
                            // Update with an explicit identifier attaches the freshly built,
                            // detached entity as the persistent row with that DisciplinePid.
                            session.Update(entity, entity.DisciplinePid);
                        }

                        // OverWrite relies on SaveOrUpdate, which lets NHibernate choose insert or
                        // update from the entity's identifier.
                        if (mode == CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(entity);
                        }

                        transaction.Commit();

                        // Every mode other than Save, OverWrite included, reports the Updated
                        // message.
                        Message = (mode == CRUDMode.Save) ? MessageResource.Saved_Successfully : MessageResource.Updated_Successfully;
                        ExcMessage = string.Empty;
                        ResultType = Result.Success;
                        // The offence id is written back into Hash as a string before auditing;
                        // when the offence was cleared, the key keeps its request value.
                        if (entity.OffenceFid != null)
                            Hash[ColumnAlias.OffenceFid] = ValueConverter.Str(entity.OffenceFid.OffencePid);
                        // The audit key is DisciplinePid, and the text is the offence date, " ,",
                        // the employee name and ".", for example "<date> ,<name>.", with "Emp ID:
                        // " plus the employee id as the condition.
                        AuditController.WriteAuditWithFromCondn(entity.DisciplinePid.ToString(), ValueConverter.Str(Hash[ColumnAlias.Dateofoffence]) + 
                            " ," + ValueConverter.Str(Hash[ColumnAlias.EmployeeName]) + "." , Users.UserLoginID, null, mode, AuditController.AuditTypes.Employee_Disciplinary_Record,
                            string.Empty, "Emp ID: " + entity.EmployeeFid.EmployeePid.ToString());
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();

                        ResultType = Result.Error;
                        Message = MessageResource.Error_Raised;
                        // The error text joins the exception message, AppManager.NewLine and the
                        // inner exception message when there is one.
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }



        /// <summary>
        /// A Create action selects the DAO by Src: M_Discipline uses the discipline DAO, and
        /// GridList and DiscAssignLoad both use the warning-given DAO. The M_Discipline action with
        /// the M_Discipline source instead loads one entity directly.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    IDao dao = null;
                    if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.M_Discipline)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_Discipline);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.GridList)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_OtherEmployee_HR_WarningGiven);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.DiscAssignLoad)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_OtherEmployee_HR_WarningGiven);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline && ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.M_Discipline)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblDiscipline Item = new TblDiscipline();

                    try
                    {
                        // Load fills Item with the row whose id is DisciplinePid. Evict then
                        // detaches it, so later changes to the returned object are not tracked or
                        // flushed by the session.
                        session.Load(Item, ValueConverter.Int(Hash[ColumnAlias.DisciplinePid]));
                        DataSource = Item;
                        session.Evict(Item);
                        ResultType = Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = MessageResource.Error_Raised;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Result.Error;
                    }
                }
            }
        }



        /// <summary>
        /// Acts only for the M_Discipline action and changes ResultType only on that path.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        // Delete(string) treats its argument as a query and deletes every object
                        // it returns. The string is TableAlias.M_Discipline followed directly by
                        // the id, so DisciplinePid 5 appends "5".
                        session.Delete(TableAlias.M_Discipline + ValueConverter.Int(Hash[ColumnAlias.DisciplinePid]));

                        transaction.Commit();

                        Message = MessageResource.Deleted_Successfully;
                        ExcMessage = string.Empty;
                        ResultType = Result.Success;
                        // The audit is written only after the commit succeeds, keyed by
                        // DisciplinePid with empty description fields.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[ColumnAlias.DisciplinePid]), string.Empty, string.Empty, null,
                            CRUDMode.Delete, AuditController.AuditTypes.Employee_Disciplinary_Record);
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();

                        Message = MessageResource.Error_Raised;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        ResultType = Result.Error;
                    }
                }
            }
        }
    }
}
