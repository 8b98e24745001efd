/*
 * Handles employee achievement records in two ways chosen by the Action value. The M_Discipline
 * action saves or deletes TblEmployeeachievement entities through the NHibernate session. The
 * Create action updates achievement rows through a DAO as part of an approval workflow. Before an
 * entity save, the company id is looked up through a DAO query, falling back to the logged-in
 * user's company, and EntityBuilder copies Hash onto the entity. The workflow path rewrites Hash
 * through WorkflowRecords, stops with an Alert when the workflow flags the request, updates the
 * row, and sends an email once all steps are complete and exit is requested.
 */
using System;
using System.Data;
using static EasyPay.Enums;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Model.DAO;
using EasyPay.Model.DAO.MsSql;
using EasyPayDomain;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Employee_HR_EmpAchievement : ModelBase, IModel
    {
        public M_Employee_HR_EmpAchievement()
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
        /// Copies request values onto a TblEmployeeachievement; other objects pass through
        /// unchanged. CompanyFid is read from Hash, which Save fills in just before calling this.
        /// Assigning into EmployeeFid requires that reference to be non-null.
        /// </summary>
        private object EntityBuilder(object c, bool isCreate)
        {
            if (c is TblEmployeeachievement)
            {
                TblEmployeeachievement entity = (TblEmployeeachievement)c;

                if (isCreate)
                {
                    entity.EmployeeachievementPid = ValueConverter.Int(Hash[ColumnAlias.EmployeeachievementPid]);
                }

                entity.CompanyFid = ValueConverter.Int(Hash[ColumnAlias.CompanyFid]);
                entity.EmployeeFid.EmployeePid = ValueConverter.Int(Hash[ColumnAlias.EmployeeFid]);
                // The unboxing cast requires a DateTime or null under EaDateofachievement; any
                // other type throws InvalidCastException.
                entity.EaDateofachievement = (DateTime?)Hash[ColumnAlias.EaDateofachievement];
                entity.EaAchievement = ValueConverter.Str(Hash[ColumnAlias.EaAchievement]);
                entity.EaAchievementremarks = ValueConverter.Str(Hash[ColumnAlias.EaAchievementremarks]);
            }
            return c;
        }

        private void Save(object c, CRUDMode mode)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                // Entity saves run under the M_Discipline action value, and the Create action
                // below takes the workflow path instead.
                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.EmpAchievement);
                    // Src and CompanyFid in Hash are overwritten before the lookup, so the
                    // caller's values for those keys are lost. CompanyFid first holds the value
                    // from GetCompanyIDSql, then the first cell of the first result row. For
                    // example, a first column of 3 sets it to 3, and an empty or null result falls
                    // back to Users.CompanyID.
                    Hash[SystemVariables.Src] = ListAlias.M_EmployeeResignation_career_dev;
                    Hash[ColumnAlias.CompanyFid] = ReportConstants.GetCompanyIDSql(Hash);
                    DataTable dt = dao.SelectData(Hash, out ExcMessage);
                    if (dt != null && dt.Rows.Count > 0)
                        Hash[ColumnAlias.CompanyFid] = dt.Rows[0][0];
                    else
                        Hash[ColumnAlias.CompanyFid] = Users.CompanyID;

                    TblEmployeeachievement entity = (TblEmployeeachievement)EntityBuilder(new TblEmployeeachievement(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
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
                            // Update with the identifier attaches the detached entity as the row
                            // with that EmployeeachievementPid; OverWrite below lets SaveOrUpdate
                            // decide between insert and update.
                            session.Update(entity, entity.EmployeeachievementPid);
                        }

                        if (mode == CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(entity);
                        }

                        transaction.Commit();

                        Message = (mode == CRUDMode.Save) ? MessageResource.Saved_Successfully : MessageResource.Updated_Successfully;
                        ExcMessage = string.Empty;
                        ResultType = Result.Success;
                        // The audit records the achievement text as description, the remarks as
                        // the second field and the employee id, only after a successful commit.
                        AuditController.WriteAudit(entity.EmployeeachievementPid.ToString(), entity.EaAchievement, entity.EaAchievementremarks, entity.EmployeeFid.EmployeePid.ToString(),
                            mode, AuditController.AuditTypes.Employee_Achievement);

                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();

                        ResultType = Result.Error;
                        Message = MessageResource.Error_Raised;
                        ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    // Only Src UpdateOtherEmp_achievemnt does any work in this branch; any other
                    // Src returns with the result properties untouched.
                    int result = 0;
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_OtherEmployee_HR_Achievement);
                    if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.UpdateOtherEmp_achievemnt)
                    {
                        // The rights id tells the workflow helpers which form the request belongs
                        // to. Reviewed or Recommended use UpdateWorkflowConfigRecords, and any
                        // other value uses EmployeeWorkflowConfigRecords; in both cases the
                        // returned dictionary replaces Hash.
                        Hash[ColumnAlias.AccessControl_RightsPid] = ScreenAlias.EmpAchievementFormID;
                        if (ValueConverter.Str(Hash[ColumnAlias.WorkFlow]) == WorkflowActionAlias.Reviewed
                            || ValueConverter.Str(Hash[ColumnAlias.WorkFlow]) == WorkflowActionAlias.Recommended)
                        {
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        // A WorkflowIdFlag of 1 blocks the update and ends with an Alert. A
                        // Rejected request shows RightsMsg, another request shows RightsMsg if the
                        // key exists, otherwise Operation_Failure.
                        if (ValueConverter.Int(Hash[ColumnAlias.WorkflowIdFlag]) == 1)
                        {
                            if (ValueConverter.Str(Hash[ColumnAlias.WorkFlow]) == WorkflowActionAlias.Rejected)
                                Message = ValueConverter.Str(Hash[ColumnAlias.RightsMsg]);
                            else
                                if (Hash.Contains(ColumnAlias.RightsMsg))
                                    Message = ValueConverter.Str(Hash[ColumnAlias.RightsMsg]);
                                else
                                    Message = MessageResource.Operation_Failure;
                            ResultType = Result.Alert;
                            return;
                        }

                        // The rights id is set again on the dictionary returned by the workflow
                        // helper. Src is switched so UpdateData receives the
                        // M_OtherEmployee_HR_Achievement source.
                        result = 0;
                        Hash[ColumnAlias.AccessControl_RightsPid] = ScreenAlias.EmpAchievementFormID; 
                        Hash[SystemVariables.Src] = ListAlias.M_OtherEmployee_HR_Achievement;

                        result = dao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = MessageResource.Error_Raised;
                            ResultType = Result.Error;
                            return;
                        }
                        ResultType = Result.Success;

                        // All three conditions are required. For example, a result of 1 with
                        // isAllWorkflowCompleted true but ExitDetailed false ends with Success and
                        // no email, leaving Message as it was.
                        if (result > 0
                            && ValueConverter.Bool(Hash[ColumnAlias.isAllWorkflowCompleted]) && ValueConverter.Bool(Hash[ColumnAlias.ExitDetailed]))
                        {
                            Hash[ColumnAlias.WorkFlow] = WorkflowActionAlias.MarkAsExit;
                            // The subject key receives the EaAchievement column alias constant
                            // itself, not a value looked up under it; the body is converted to its
                            // string form.
                            Hash[ColumnAlias.ReviewedToApprovedEmpSubject] = ColumnAlias.EaAchievement;
                            Hash[ColumnAlias.ReviewedToApprovedEmpBody] = ValueConverter.Str(Hash[ColumnAlias.ReviewedToApprovedEmpBody]);

                            // When no mail can be sent, the error is reported with
                            // MailIDNotAvaliable prefixed to both Message and ExcMessage, but the
                            // row update above has already been made.
                            bool sendEmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (sendEmail == false)
                            {
                                Message = MessageResource.MailIDNotAvaliable + ExcMessage;
                                ExcMessage = MessageResource.MailIDNotAvaliable + ExcMessage;
                                ResultType = Result.Error;
                                return;
                            }
                            Message = MessageResource.Achievement_Marked_as_Exit;
                            ResultType = Result.Success;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accepts either the Create or the M_Discipline action. UpdateOtherEmp_achievemnt returns
        /// a data set, and the grid, voteDetails and UpdateUserWorkFlow sources return tables.
        /// GetWorkFlowRecordsforWorkFlow first rewrites Hash through RecordDetailsQuery, and the
        /// DAO query then runs on that result.
        /// </summary>
        void IModel.Load (object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create 
                    || ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_OtherEmployee_HR_Achievement);

                    if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.UpdateOtherEmp_achievemnt)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.UpdateOtherEmp_Grid_achievemnt
                        || ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.voteDetails)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.GetWorkFlowRecordsforWorkFlow)
                    {
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.UpdateUserWorkFlow)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                    }
                }
            }
        }

        void IModel.Delete (object c)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.M_Discipline)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        // Delete(string) runs the string as a query and removes the objects it
                        // returns. The query is TableAlias.EmpAchievement followed directly by the
                        // EmployeeachievementPid from Hash.
                        session.Delete(TableAlias.EmpAchievement + ValueConverter.Int(Hash[ColumnAlias.EmployeeachievementPid]));

                        transaction.Commit();

                        Message = MessageResource.Deleted_Successfully;
                        ExcMessage = string.Empty;
                        ResultType = Result.Success;
                        // The deletion is audited only after the commit succeeds, keyed by the
                        // achievement id with empty description fields.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[ColumnAlias.EmployeeachievementPid]), string.Empty, string.Empty, null,
                            CRUDMode.Delete, AuditController.AuditTypes.Employee_Achievement);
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
