/*
 * Handles create, update, save, load and delete requests for an employee's qualification records.
 * Each request arrives as a HybridDictionary whose "mode" key picks the path. In "Master" mode,
 * reflectObject copies the dictionary onto a TblEmployeequalification entity, which is written or
 * removed through the current NHibernate session inside a transaction and then audited. In
 * "Transaction" mode the work goes to the "ModifyEmployeeManage" DAO, and WorkflowRecords helpers
 * first rewrite the dictionary to decide whether a workflow step may proceed; after a changed row
 * count they can also send an email. Every entry point stores the dictionary in the inherited Hash
 * before doing anything else, because reflectObject and the DAO calls read from it, and outcomes
 * come back through Message, ExcMessage, ResultType and DataSource rather than return values.
 */
using System;
using System.Data;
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
    /// The three write entry points differ only in the CRUD mode they pass to ModifyObject, and
    /// that mode alone picks the NHibernate call used.
    /// </summary>
    public class M_Employee_HR_Qualification : ModelBase, IModel
    {
        public M_Employee_HR_Qualification() { }

        /// <summary>
        /// OverWrite ends in SaveOrUpdate, so NHibernate decides between insert and update from the
        /// entity's identifier.
        /// </summary>
        void IModel.Save(object c)
        {
            ModifyObject(c, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Save mode inserts a new row and selects the "saved" message string.
        /// </summary>
        void IModel.Create(object c)
        {
            ModifyObject(c, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update mode updates the row keyed by the qualificationpid copied from the dictionary.
        /// </summary>
        void IModel.Update(object c)
        {
            ModifyObject(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies request values from Hash onto a TblEmployeequalification and returns the same
        /// instance; any other object passes through untouched. Because it reads Hash, the caller
        /// must assign Hash first. isSave controls only whether the primary key is copied, and the
        /// only caller passes true.
        /// </summary>
        private object reflectObject(object c, bool isSave)
        {
            if (c is TblEmployeequalification)
            {
                TblEmployeequalification vo = (TblEmployeequalification)c;
                if (isSave)
                    vo.EmployeequalificationPid = ValueConverter.Int(Hash["qualificationpid"]);//EmployeequalificationPid

                vo.EqSchoolcollege = ValueConverter.Str(Hash["school"]);
                vo.EqBoarduniversity = ValueConverter.Str(Hash["board"]);
                vo.EqQualification = ValueConverter.Str(Hash["qualification"]);
                vo.EqMainsubjects = ValueConverter.Str(Hash["subject"]);
                vo.EqDivision = ValueConverter.Str(Hash["division"]);
                vo.EqPassingyear = ValueConverter.Str(Hash["year"]);
                vo.EqMarkspercent = ValueConverter.Str(Hash["percent"]);
                vo.EqWeightage = ValueConverter.Int(Hash["weightage"]);
                // Writes through the EmployeeFid reference, so the entity must already hold a
                // non-null EmployeeFid object; only the key is set and no employee row is loaded.
                vo.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["empid"]);

                // ModifyObject fills companyfid just before this runs, either from the company
                // lookup or from the logged-in user's company.
                vo.CompanyFid = ValueConverter.Int(Hash["companyfid"]);//CompanyFid
            }
            return c;
        }
        /// <summary>
        /// Shared body of Save, Create and Update. Input that is not a dictionary, or a mode other
        /// than Master or Transaction, does nothing and leaves the result fields as they were.
        /// </summary>
        private void ModifyObject(object c, Enums.CRUDMode crudMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Master")
                {
                    var ExcMessage = string.Empty;
                    // The company id comes from an SQL string that ReportConstants builds from the
                    // request, run through the DAO registered as GetCompanyId with query mode MJ.
                    IDao queryIDAO = ((IDao)ObjectFactory.CreateObject("GetCompanyId"));

                    HybridDictionary selectCompanyIdQuery = new HybridDictionary();
                    selectCompanyIdQuery["g_selectqueryformode"] = "MJ";
                    selectCompanyIdQuery["SQLString"] = Model.DAO.MsSql.ReportConstants.GetCompanyIDSql(Hash);
                    DataTable dtCompanyID = queryIDAO.SelectData(selectCompanyIdQuery, out ExcMessage);

                    // The first column of the first row wins; with a null table or no rows the
                    // logged-in user's company id is used instead, so companyfid is set before
                    // reflectObject reads it.
                    if (dtCompanyID != null && dtCompanyID.Rows.Count > 0)
                        Hash["companyfid"] = dtCompanyID.Rows[0][0];
                    else
                        Hash["companyfid"] = Users.CompanyID;

                    TblEmployeequalification objFrom = (TblEmployeequalification)reflectObject(new TblEmployeequalification(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // Save inserts and Update updates by the copied key; OverWrite is tested
                        // separately and falls through to SaveOrUpdate.
                        if (crudMode == Enums.CRUDMode.Save)
                            session.Save(objFrom);
                        else if (crudMode == Enums.CRUDMode.Update)
                            session.Update(objFrom, objFrom.EmployeequalificationPid);
                        if (crudMode == Enums.CRUDMode.OverWrite)
                            session.SaveOrUpdate(objFrom);
                        transaction.Commit();
                        // Save gets one message string, while Update and OverWrite share the
                        // other.
                        Message = (crudMode == Enums.CRUDMode.Save ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146575327));
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only after the commit, keyed by the entity's
                        // primary key, with the qualification text and the employee key as
                        // context.
                        AuditController.WriteAuditWithFromCondn(ValueConverter.Str(objFrom.EmployeequalificationPid), AuditController.Form3.Employee_Qualification, ValueConverter.Str(objFrom.EqQualification), null, crudMode, AuditController.AuditTypes.Employee_Qualification, string.Empty, "Employee Pid: " + ValueConverter.Str(objFrom.EmployeeFid.EmployeePid));
                    }
                    catch (Exception ex)
                    {
                        // Any exception inside the try block rolls the transaction back and shows
                        // a generic error; the exception text, plus one level of inner exception,
                        // goes to ExcMessage.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = StringTable.ResolveString(143279899);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash["mode"]) == "Transaction")
                {
                    // Transaction mode works on workflow-managed employee records through the
                    // ModifyEmployeeManage DAO, with the action chosen by g_selectqueryformode.
                    int outputCount = 0;
                    IDao queryIDAO = ((IDao)ObjectFactory.CreateObject("ModifyEmployeeManage"));

                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "TargetStatus")
                    {
                        // Set before the workflow call so the helper sees this approval filter. It
                        // is set again below because Hash is replaced by whatever the helper
                        // returns.
                        Hash["Employeemanageisapprovedcondn"] = "ApprovedRecordsOnlywithCurrentPending";
                        // Checker and Checker_Checker roles go through
                        // UpdateWorkflowConfigRecords, and every other role, Maker included, goes
                        // through EmployeeWorkflowConfigRecords; all later steps read the
                        // dictionary they return.
                        if (ValueConverter.Str(Hash["g_crudmode"]) == "Checker" || ValueConverter.Str(Hash["g_crudmode"]) == "Checker_Checker")
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        else
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);

                        // A value of 1 means the workflow step is already complete, so nothing is
                        // written and an Alert is returned. A Maker always takes g_ErrorMessage as
                        // the message, whatever it holds; other roles take it only when the key
                        // exists and otherwise get a fixed string.
                        if (ValueConverter.Int(Hash["g_IsWorklowCompleted"]) == 1)
                        {
                            if (ValueConverter.Str(Hash["g_crudmode"]) == "Maker")
                                Message = ValueConverter.Str(Hash["g_ErrorMessage"]);
                            else if (Hash.Contains("g_ErrorMessage"))
                                Message = ValueConverter.Str(Hash["g_ErrorMessage"]);
                            else
                                Message = StringTable.ResolveString(146626039);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            outputCount = 0;
                            Hash["Employeemanageisapprovedcondn"] = "ApprovedRecordsOnlywithCurrentPending";
                            // The DAO update runs with query mode "add" rather than
                            // "TargetStatus", using the same approval filter.
                            Hash["g_selectqueryformode"] = "add";
                            outputCount = queryIDAO.UpdateData(Hash, out ExcMessage);
                            // Any text in ExcMessage counts as failure and is shown to the user as
                            // it stands.
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            ResultType = Enums.Result.Success;
                            // Mail goes out only when a row changed and both g_SendingMail and
                            // SendEmailOrSms convert to true. The workflow type and category tag
                            // the message as an employee qualification event.
                            if (outputCount > 0 && ValueConverter.Bool(Hash["g_SendingMail"]) && ValueConverter.Bool(Hash["SendEmailOrSms"]))
                            {
                                Hash["g_EMLSMSWorkflowType"] = "Employee";
                                Hash["g_EMLSMSCategory"] = "Qualification";
                                // Re-stored through ValueConverter.Str so the entry holds its
                                // string form when SendEmail reads it.
                                Hash["txtMsgCategory"] = ValueConverter.Str(Hash["txtMsgCategory"]);
                                bool outputResult = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                // A failed send turns the whole result into Error, even though the
                                // update has already been made.
                                if (outputResult == false)
                                {
                                    Message = "Error, Email Sending...! " + ExcMessage;
                                    ExcMessage = "Error, Email Sending...! " + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                else
                                {
                                    Message = "Email Sent...";
                                    ResultType = Enums.Result.Success;
                                    return;
                                }
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]).ToLower() == "delete" || ValueConverter.Str(Hash["g_selectqueryformode"]).ToLower() == "remove")
                    {
                        Hash["Employeemanageisapprovedcondn"] = "ApprovedRecordsOnlywithCurrentPending";
                        // Authorize, Authorizer and Managed roles use EmployeeMaker; all other
                        // roles use EmployeeChecker.
                        if (ValueConverter.Str(Hash["g_crudmode"]) == "Authorize" || ValueConverter.Str(Hash["g_crudmode"]) == "Authorizer" || ValueConverter.Str(Hash["g_crudmode"]) == "Managed")
                            Hash = WorkflowRecords.EmployeeMaker(Hash);
                        else
                            Hash = WorkflowRecords.EmployeeChecker(Hash);


                        // An outpara of 1 from the helper blocks the change with an Alert and
                        // skips the DAO call.
                        if (ValueConverter.Int(Hash["outpara"]) == 1)
                        {
                            Message = StringTable.ResolveString(146614090);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            outputCount = queryIDAO.UpdateData(Hash, out ExcMessage);

                            // Unlike the TargetStatus path, this mail also carries the record key
                            // from g_keyfieldvalue as g_EMLSMSMasterId.
                            if (outputCount > 0 && ValueConverter.Bool(Hash["g_SendingMail"]) && ValueConverter.Bool(Hash["SendEmailOrSms"]))
                            {
                                Hash["g_EMLSMSWorkflowType"] = "Employee";
                                Hash["g_EMLSMSCategory"] = "Qualification";
                                Hash["txtMsgCategory"] = ValueConverter.Str(Hash["txtMsgCategory"]);
                                Hash["g_EMLSMSMasterId"] = ValueConverter.Int(Hash["g_keyfieldvalue"]);
                                bool outputResult = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if (outputResult == false)
                                {
                                    Message = "Error, Email Sending...! " + ExcMessage;
                                    ExcMessage = "Error, Email Sending...! " + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    Message = "Email Sent...";
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }

                        // This check runs after the optional mail, so a failed send, whose
                        // prefixed text sits in ExcMessage, also ends as Error. When ExcMessage is
                        // blank, the fixed success string replaces "Email Sent...". For example, a
                        // successful send with blank error text still ends with that success
                        // message.
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ExcMessage = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146614077);
                            ExcMessage = StringTable.ResolveString(146614077);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills DataSource. Transaction mode chooses among five query modes on the
        /// ModifyEmployeeManage DAO, while Master mode with LoadDetails loads one entity by key.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Transaction")
                {
                    IDao query = ((IDao)ObjectFactory.CreateObject("ModifyEmployeeManage"));

                    // Check returns a whole DataSet, while the other modes return a single
                    // DataTable.
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "Check")
                    {
                        DataSource = query.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "LoadDetails")
                    {
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "dtEmployeeDetails")
                    {
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "FillApprovalStatus")
                    {
                        // RecordDetailsQuery rewrites the dictionary first, and the select runs on
                        // the dictionary it returns.
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "GET_COMPANY_ID_SQL")
                    {
                        DataSource = query.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Error text from the select overrides the Success set above with a generic
                    // load-error message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash["mode"]) == "Master" && ValueConverter.Str(Hash["g_selectqueryformode"]) == "LoadDetails")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblEmployeequalification vo = new TblEmployeequalification();
                    try
                    {
                        // Loads into the supplied instance by qualificationpid; any exception from
                        // the load becomes an Error result carrying the exception text.
                        session.Load(vo, ValueConverter.Int(Hash["qualificationpid"]));

                        DataSource = vo;
                        // Evicting detaches the entity from the shared request session, so later
                        // changes to the returned object are neither tracked nor flushed.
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
            }
        }

        /// <summary>
        /// Master mode deletes the entity by key with HQL inside a transaction; Transaction mode
        /// runs DAO deletes, optionally as a workflow target step.
        /// </summary>
        void IModel.Delete(object c)
        {
            int outputCount = 0;
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["mode"]) == "Master")
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();
                        // HQL delete by primary key. A key that matches no row deletes nothing and
                        // still reports success.
                        session.Delete("from TblEmployeequalification vo where vo.EmployeequalificationPid=" + ValueConverter.Int(Hash["qualificationpid"]));
                        transaction.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry gets only the key, because the entity itself is never
                        // loaded here.
                        AuditController.WriteAudit(ValueConverter.Str(Hash["qualificationpid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Qualification);

                    }
                    catch (System.Exception ex)
                    {
                        transaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["mode"]) == "Transaction")
                {
                    IDao queryIDAO = ((IDao)ObjectFactory.CreateObject("ModifyEmployeeManage"));

                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "DeleteData")
                    {
                        // DataSource receives the DAO's return value, the count that the
                        // TargetStatus path below stores in outputCount.
                        DataSource = queryIDAO.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    //TargetStatus
                    if (ValueConverter.Str(Hash["g_selectqueryformode"]) == "TargetStatus")
                    {
                        // Unlike ModifyObject, this path sends every role through
                        // EmployeeWorkflowConfigRecords.
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);

                        // When the step is already complete, the result is an Alert with the
                        // helper's message if present; outputCount stays 0, so no mail is sent.
                        if (ValueConverter.Int(Hash["g_IsWorklowCompleted"]) == 1)
                        {
                            if (Hash.Contains("g_ErrorMessage"))
                                Message = ValueConverter.Str(Hash["g_ErrorMessage"]);
                            else
                                Message = StringTable.ResolveString(146626039);
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            outputCount = 0;
                            // Checker and Authorizer roles switch the DAO to a role-specific
                            // target query, while other roles keep TargetStatus.
                            if (ValueConverter.Str(Hash["g_crudmode"]) == "Checker")
                                Hash["g_selectqueryformode"] = "CheckerTarget";
                            else if (ValueConverter.Str(Hash["g_crudmode"]) == "Authorizer")
                                Hash["g_selectqueryformode"] = "AuthorizerTarget";


                            outputCount = queryIDAO.DeleteData(Hash, out ExcMessage);
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            ResultType = Enums.Result.Success;
                        }

                        // Mail runs only after a changed row count with both flags true. A failed
                        // send makes the result Error even though the delete has already happened.
                        if (outputCount > 0 && ValueConverter.Bool(Hash["g_SendingMail"]) && ValueConverter.Bool(Hash["SendEmailOrSms"]))
                        {
                            Hash["g_EMLSMSWorkflowType"] = "Employee";
                            Hash["g_EMLSMSCategory"] = "Qualification";
                            Hash["txtMsgCategory"] = ValueConverter.Str(Hash["txtMsgCategory"]);
                            bool outputResult = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (outputResult == false)
                            {
                                Message = "Error, Email Sending...! " + ExcMessage;
                                ExcMessage = "Error, Email Sending...! " + ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                Message = "Email Sent...";
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }
                }
            }
        }

    }
}
