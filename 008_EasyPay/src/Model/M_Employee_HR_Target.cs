/*
 * Handles employee targets and their status log entries. Each request is a HybridDictionary whose
 * "mode" and "g_selectqueryformode" keys choose both the entity and the path. In Master mode,
 * reflectObject copies dictionary values onto a TblTarget or TblTargetstatuslog, which is then
 * inserted, updated, loaded or deleted through the current NHibernate session; each write runs in
 * its own transaction and is followed by an audit entry. In Transaction mode, Load runs list
 * queries through DAOs created by name. Every entry point first assigns the dictionary to the
 * inherited Hash, which reflectObject reads, and results come back through DataSource, Message,
 * ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Model.DAO;
using System.IO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// The three write entry points differ only in the CRUD mode passed to ModifyObject, which
    /// chooses between Save, Update and SaveOrUpdate.
    /// </summary>
    public class M_Employee_HR_Target : ModelBase, IModel
    {
        public M_Employee_HR_Target() { }

        void IModel.Save(object c)
        {
            ModifyObject(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            ModifyObject(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            ModifyObject(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Fills whichever of the two entity types it is given from Hash and returns the same
        /// object. isSave only decides whether the primary key is copied, and both callers pass
        /// true.
        /// </summary>
        private object reflectObject(object c, bool isSave)
        {
            if (c is TblTarget)
            {
                TblTarget vo = (TblTarget)c;
                if (isSave)
                    vo.TargetPid = ValueConverter.Int(Hash["p_targetpid"]);//TargetPid

                // The company comes from the logged-in user rather than the request, and the giver
                // is stored as the string form of g_LoggedInUserPid.
                vo.CompanyFid = Users.CompanyID;
                vo.TargetgivenbyEmployeeFid = ValueConverter.Str(Hash["g_LoggedInUserPid"]);
                vo.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["p_employeepid"]);
                // Direct cast: the entry must be null or a boxed DateTime, otherwise an
                // InvalidCastException propagates out of ModifyObject, since reflectObject runs
                // before the try block. A null entry gives a null date.
                vo.Dateoftarget = (DateTime?)Hash["p_targetdate"];
                vo.Target = ValueConverter.Str(Hash["Target"]);
                // A priority id of 0 or less clears the reference, so the target is stored without
                // a priority; a positive id is written into the existing PriorityFid object, which
                // must not be null. For example, p_priorityfid 3 sets PriorityPid to 3, while 0
                // sets PriorityFid to null.
                if (ValueConverter.Int(Hash["p_priorityfid"]) > 0)
                    vo.PriorityFid.PriorityPid = ValueConverter.Int(Hash["p_priorityfid"]);
                else
                    vo.PriorityFid = null;
                vo.Isfinished = ValueConverter.Bool(Hash["p_targetfinished"]);

                // Same cast rule as the target date; a null entry leaves the completion date
                // empty.
                vo.Dateofcompletion = (DateTime?)Hash["p_targetcompletiondate"];
                vo.TargetRemarks = ValueConverter.Str(Hash["p_targetremark"]);
            }
            if (c is TblTargetstatuslog)
            {
                TblTargetstatuslog vo = (TblTargetstatuslog)c;
                if (isSave)
                    vo.TargetstatuslogPid = ValueConverter.Int(Hash["p_statuslogpid"]);

                vo.CompanyFid = Users.CompanyID;
                // Only the keys are set on the TargetFid and StatusFid references, which must
                // already be non-null; no target or status row is loaded.
                vo.TargetFid.TargetPid = ValueConverter.Int(Hash["p_targetfid"]);
                vo.StatusFid.StatusPid = ValueConverter.Int(Hash["p_status"]);
                vo.Targetstatuslogremarks = ValueConverter.Str(Hash["p_statuslogremark"]);
                // Same cast rule as the target dates: null or a boxed DateTime only.
                vo.Targetstatuslogdate = (DateTime?)Hash["p_statusdate"];
            }
            return c;
        }
        /// <summary>
        /// Works in Master mode only. Query mode Target writes a TblTarget,
        /// FillSelectRecordsTargetStatus writes a status log entry, and any other value does
        /// nothing.
        /// </summary>
        private void ModifyObject(object c, Enums.CRUDMode crudMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Master")
                {
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "Target")
                    {
                        TblTarget objFrom = (TblTarget)reflectObject(new TblTarget(), true);
                        ISession session = NHibernateHttpModule.CurrentSession;
                        ITransaction transaction = null;
                        try
                        {
                            transaction = session.BeginTransaction();
                            // OverWrite is tested apart from Save and Update and ends in
                            // SaveOrUpdate, letting NHibernate choose insert or update from the
                            // key.
                            if (crudMode == Enums.CRUDMode.Save)
                                session.Save(objFrom);
                            else if (crudMode == Enums.CRUDMode.Update)
                                session.Update(objFrom, objFrom.TargetPid);
                            if (crudMode == Enums.CRUDMode.OverWrite)
                                session.SaveOrUpdate(objFrom);
                            transaction.Commit();
                            // The key of the target just written is handed back in DataSource so
                            // the caller can use it.
                            DataSource = objFrom.TargetPid;
                            Message = (crudMode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // The audit text is built from the raw request values rather than the
                            // entity, with the employee key as context.
                            AuditController.WriteAuditWithFromCondn(objFrom.TargetPid.ToString(), AuditController.Form3.Employee_Target, "Target : " + ValueConverter.Str(Hash["Target"]) + " | Target Date : " + ValueConverter.Str(Hash["p_targetdate"]), null, crudMode, AuditController.AuditTypes.Employee_Target, string.Empty, "Employee Pid: " + ValueConverter.Str(Hash["p_employeepid"]));
                        }
                        catch (Exception ex)
                        {
                            // Any exception after the transaction starts rolls it back and reports
                            // a generic save error, with one level of inner exception text in
                            // ExcMessage.
                            transaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143279899);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);

                        }
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTargetStatus")
                    {
                        // The status path mirrors the target path with its own session variable
                        // and transaction, but puts no key in DataSource.
                        TblTargetstatuslog statusObjFrom = (TblTargetstatuslog)reflectObject(new TblTargetstatuslog(), true);
                        ISession statussession = NHibernateHttpModule.CurrentSession;
                        ITransaction statustransaction = null;
                        try
                        {
                            statustransaction = statussession.BeginTransaction();
                            if (crudMode == Enums.CRUDMode.Save)
                                statussession.Save(statusObjFrom);
                            else if (crudMode == Enums.CRUDMode.Update)
                                statussession.Update(statusObjFrom, statusObjFrom.TargetstatuslogPid);
                            if (crudMode == Enums.CRUDMode.OverWrite)
                                statussession.SaveOrUpdate(statusObjFrom);
                            statustransaction.Commit();

                            Message = (crudMode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // Logged under the Employee_Target form with the Employee_Status audit
                            // type, with the target key as the parent reference and p_targetepid
                            // as employee context.
                            AuditController.WriteAuditWithFromCondn(statusObjFrom.TargetstatuslogPid.ToString(), AuditController.Form3.Employee_Target, "Status : " + ValueConverter.Str(Hash["p_status"]) + " | Status Remark : " + ValueConverter.Str(statusObjFrom.Targetstatuslogremarks), ValueConverter.Str(Hash["p_targetfid"]), crudMode, AuditController.AuditTypes.Employee_Status, string.Empty, "Employee Pid: " + ValueConverter.Str(Hash["p_targetepid"]));

                        }
                        catch (Exception ex)
                        {
                            statustransaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transaction mode fills DataSource from a DAO query, while Master mode loads one detached
        /// entity by key.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Transaction")
                {
                    IDao query = null;

                    //Grid
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTarget")
                    {
                        // All three grid modes use the ModifyTarget DAO; only the query mode
                        // carried in Hash distinguishes the selects.
                        query = ((IDao)ObjectFactory.CreateObject("ModifyTarget"));
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillEmployee")
                    {
                        query = ((IDao)ObjectFactory.CreateObject("ModifyTarget"));
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "GET_TARGET_SQL")
                    {
                        query = ((IDao)ObjectFactory.CreateObject("ModifyTarget"));
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //StatusGrid
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTargetStatus")
                    {
                        // A separate if rather than else-if, but the mode strings are distinct, so
                        // at most one query runs per call.
                        query = ((IDao)ObjectFactory.CreateObject("ModifyTargetStatus"));
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "GETMAXSEQUENCE")
                    {
                        // GETMAXSEQUENCE is served by the ModifyTemplate DAO rather than a target
                        // DAO.
                        query = ((IDao)ObjectFactory.CreateObject("ModifyTemplate"));
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Error text from whichever select ran replaces its Success result with a
                    // generic error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash["mode"]) == "Master")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTarget")
                    {
                        TblTarget vo = new TblTarget();
                        try
                        {
                            // Loaded into the new instance by p_targetpid, then evicted so the
                            // object handed back in DataSource is no longer tracked by the
                            // request's session.
                            session.Load(vo, ValueConverter.Int(Hash["p_targetpid"]));

                            DataSource = vo;
                            session.Evict(vo);

                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTargetStatus")
                    {
                        TblTargetstatuslog statusvo = new TblTargetstatuslog();
                        try
                        {
                            // Status entries are keyed by p_statuslogpid and evicted in the same
                            // way after loading.
                            session.Load(statusvo, ValueConverter.Int(Hash["p_statuslogpid"]));

                            DataSource = statusvo;
                            session.Evict(statusvo);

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
        /// Master mode deletes by HQL, one target or one status entry per call as chosen by
        /// g_selectqueryformode; Transaction mode has no branch here.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Master")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTarget")
                    {
                        try
                        {
                            transaction = session.BeginTransaction();
                            // HQL delete by key; when nothing matches, nothing is removed and
                            // success is still reported.
                            session.Delete("from TblTarget vo where vo.TargetPid=" + ValueConverter.Int(Hash["p_targetpid"]));
                            transaction.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            // The employee key from p_targetepid goes into the audit entry as the
                            // parent reference.
                            AuditController.WriteAudit(ValueConverter.Str(Hash["p_targetpid"]), string.Empty, string.Empty, ValueConverter.Int(Hash["p_targetepid"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Target);

                        }
                        catch (System.Exception ex)
                        {
                            transaction.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }

                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillSelectRecordsTargetStatus")
                    {
                        try
                        {
                            transaction = session.BeginTransaction();
                            // Deletes a single status log entry by key, in its own transaction.
                            session.Delete("from TblTargetstatuslog vo where vo.TargetstatuslogPid=" + ValueConverter.Int(Hash["p_statuslogpid"]));
                            transaction.Commit();
                            Message = StringTable.ResolveString(146574924);
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash["p_statuslogpid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Status);

                        }
                        catch (System.Exception ex)
                        {
                            transaction.Rollback();
                            Message = StringTable.ResolveString(143364489);
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
