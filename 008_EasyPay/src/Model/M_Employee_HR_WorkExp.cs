/*
 * Maintains an employee's previous work experience, either by persisting TblEmployeeworkexperience
 * entities through NHibernate or by sending workflow actions (approve, reject, repair, revert) to
 * the work-experience DAO. Every operation takes a HybridDictionary, keeps it in the shared Hash
 * field and branches on "CallType", "QryType" and often "CallFrom". Workflow branches first pass
 * Hash through WorkflowRecords helpers, which return a replacement dictionary that can block the
 * action, then call the DAO and, when rows changed and mail is enabled, send a notification. Form
 * saves look up the company id before SetHybrid runs, and write an audit entry after commit.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPayDomain;
using EasyPay.Core;
using System.Data;
using EasyPay.Model.DAO.MsSql;

namespace EasyPay.Model
{
    /// <summary>
    /// The explicit IModel members are the only entry points; the result is left in Message,
    /// ExcMessage, ResultType and DataSource.
    /// </summary>
    public class M_Employee_HR_WorkExp : ModelBase, IModel
    {
        #region IModel Members
        #region Constructor

        public M_Employee_HR_WorkExp()
        { }


        #endregion Constructor

        /// <summary>
        /// Save means insert-or-update, Create means insert and Update means update, all handled by
        /// moContentUpdate.
        /// </summary>
        void IModel.Save(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Copies request values from Hash into the entity; it reads "CompanyFid", so
        /// moContentUpdate must fill that key first.
        /// </summary>
        private object SetHybrid(object c, bool loadKey)
        {
            if (c is TblEmployeeworkexperience)
            {
                TblEmployeeworkexperience oWorkexp = (TblEmployeeworkexperience)c;
                if (loadKey)
                {
                    // The key comes from "EmployeeWorkExpId", which is also the key used by Load
                    // and Delete.
                    oWorkexp.EmployeeworkexperiencePid = ValueConverter.Int(Hash["EmployeeWorkExpId"]);
                }
                oWorkexp.EwkEmployerdetail = ValueConverter.Str(Hash["Employerdetails"]);
                // The period fields are stored as strings, as given, without date conversion.
                oWorkexp.EwkFromperiod = ValueConverter.Str(Hash["FromPeriod"]);
                oWorkexp.EwkToperiod = ValueConverter.Str(Hash["ToPeriod"]);
                oWorkexp.EwkTotalsalary = ValueConverter.Dbl(Hash["TotalSalary"]);
                oWorkexp.EwkBasicsalary = ValueConverter.Dbl(Hash["BasicSalary"]);
                oWorkexp.EwkReasonforleaving = ValueConverter.Str(Hash["ReasonForLeaving"]);
                oWorkexp.EwkDesignationscope = ValueConverter.Str(Hash["DesignationScope"]);
                oWorkexp.EwkSupervisordetails = ValueConverter.Str(Hash["SupervisorDetails"]);
                oWorkexp.EwkBillingsalary = ValueConverter.Dbl(Hash["BillingSalary"]);
                oWorkexp.EwkCurrencyFid = ValueConverter.Int(Hash["CurrencyFid"]);
                oWorkexp.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["EmployeeFid"]);
                // Unlike the training model, the company comes from the dictionary, and so from
                // the lookup done just before this call.
                oWorkexp.CompanyFid = ValueConverter.Int(Hash["CompanyFid"]);
                oWorkexp.EwkTotalExp = ValueConverter.Dbl(Hash["TotalExperience"]);
                // "Ewkischeck" is converted to a bool and becomes the certificate flag.
                oWorkexp.EwkIsCert = ValueConverter.Bool(Hash["Ewkischeck"]);
            }
            return c;
        }
        /// <summary>
        /// Form calls persist one entity inside a transaction; Accessor calls run approve, reject
        /// or repair workflow actions through the DAO.
        /// </summary>
        private void moContentUpdate(object c, Enums.CRUDMode CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Form")
                {
                    IDao oIDaoCompId = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.Users_DAO");
                    ValueConverter.Str(Hash["QryType"]);
                    // To bring CompanyId
                    Hash["QryType"] = "CompanyFid";
                    Hash["cmd"] = ReportConstants.GetCompanyIDSql(Hash);
                    // SelectData runs the SQL placed in "cmd" and reports failure through
                    // ExcMessage.
                    DataTable CompanyIdDT = oIDaoCompId.SelectData(Hash, out ExcMessage);

                    // The first cell of the first row is the company id; if no rows come back, the
                    // logged-in user's company is used instead.
                    if (CompanyIdDT != null && CompanyIdDT.Rows.Count > 0)
                    {
                        Hash["CompanyFid"] = CompanyIdDT.Rows[0][0];
                    }
                    else
                    {
                        Hash["CompanyFid"] = Users.CompanyID;
                    }
                    // SetHybrid must run after the company lookup so that CompanyFid is filled.
                    TblEmployeeworkexperience oWorkexp = (TblEmployeeworkexperience)SetHybrid(new TblEmployeeworkexperience(), true);
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        // Exactly one NHibernate call runs, chosen by mode; the commit follows in
                        // the same try block.
                        if (CRUDMode == Enums.CRUDMode.Save)
                        {
                            oSession.Save(oWorkexp);
                        }
                        else if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            oSession.Update(oWorkexp, oWorkexp.EmployeeworkexperiencePid);
                        }
                        if (CRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            oSession.SaveOrUpdate(oWorkexp);
                        }
                        oTransaction.Commit();
                        // Only Save reports the save message; Update and OverWrite both report the
                        // update message.
                        Message = CRUDMode == Enums.CRUDMode.Save ? Resources.Resource.V_MSG_SAVE_SUCCESS : Resources.Resource.V_MSG_UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit runs after commit, with the record key, table name, employer
                        // text and mode, and with an " EMP_ID = <employee pid>" condition; for
                        // example employee 42 gives " EMP_ID = 42".
                        AuditController.WriteAuditWithFromCondn(ValueConverter.Str(oWorkexp.EmployeeworkexperiencePid), "HRMS_EMPLOYEEWORKEXPERIENCE", ValueConverter.Str(oWorkexp.EwkEmployerdetail), null, CRUDMode, AuditController.AuditTypes.Employee_Work_Experience, string.Empty, " EMP_ID = " + ValueConverter.Str(oWorkexp.EmployeeFid.EmployeePid));
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes the transaction; here the message is the update-error
                        // text, not the generic error.
                        oTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Resources.Resource.V_MSG_UPDATE_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash["CallType"]) == "Accessor")
                {

                    int iOfffset = 0;
                    IDao oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                    {
                        // Approval: CallFrom "Emp" or "Approve" uses UpdateWorkflowConfigRecords,
                        // any other value uses EmployeeWorkflowConfigRecords; both return the
                        // dictionary used from then on.
                        if (ValueConverter.Str(Hash["QryType"]) == "WFApprove")
                        {
                            if (ValueConverter.Str(Hash["CallFrom"]) == "Emp" || ValueConverter.Str(Hash["CallFrom"]) == "Approve")
                            {
                                Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                            }
                            else
                            {
                                Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                            }

                            // AllowRecord 1 means the helper refused the action: the call ends
                            // with an Alert and no DAO update runs.
                            if (ValueConverter.Int(Hash["AllowRecord"]) == 1)
                            {

                                // Dashboard callers always get the helper's "UserMessages" text;
                                // others get it only when that key exists, and otherwise the
                                // default not-allowed text.
                                if (ValueConverter.Str(Hash["CallFrom"]) == "Dashboard")
                                {
                                    Message = ValueConverter.Str(Hash["UserMessages"]);
                                }
                                else if (Hash.Contains("UserMessages"))
                                {
                                    Message = ValueConverter.Str(Hash["UserMessages"]);
                                }
                                else
                                {
                                    Message = Resources.Resource.V_USR_NT_ALW_TO_UPDATE;
                                }
                                ResultType = Enums.Result.Alert;
                                return;
                            }

                            iOfffset = 0;
                            // The DAO tells the approval update from other updates by this
                            // QryType; UpdateData returns the number of affected rows.
                            Hash["QryType"] = "WFAppUpdate";
                            iOfffset = oIDao.UpdateData(Hash, out ExcMessage);
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            ResultType = Enums.Result.Success;
                            // Mail is sent only when rows changed and both AllowMailer and
                            // AllowWorkFlow are true; the current user's employee pid is recorded
                            // as the checker.
                            if (iOfffset > 0)
                            {
                                if (ValueConverter.Bool(Hash["AllowMailer"]) && ValueConverter.Bool(Hash["AllowWorkFlow"]))
                                {
                                    Hash["MsgParam"] = "RECORD_APPROVED";
                                    Hash["CheckerEmpID"] = Users.EmployeePid;
                                    Hash["EmpFid"] = ValueConverter.Int(Hash["EmpFid"]);
                                    bool isSentEmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                    // A failed send turns the result into Error, with the mailer's
                                    // error appended to the approved message in both Message and
                                    // ExcMessage.
                                    if (isSentEmail == false)
                                    {
                                        Message = Message = Resources.Resource.V_MSG_REC_APPROVED + ExcMessage;
                                        ExcMessage = Message = Resources.Resource.V_MSG_REC_APPROVED + ExcMessage;
                                        ResultType = Enums.Result.Error;
                                        return;
                                    }
                                    Message = Resources.Resource.V_MSG_REC_APPROVED;
                                    ResultType = Enums.Result.Success;
                                }
                            }
                        }
                        else if (ValueConverter.Str(Hash["QryType"]).ToLower() == "wfreject" || ValueConverter.Str(Hash["QryType"]).ToLower() == "wfrepair")
                        {
                            // Kept before Hash is replaced by the maker or checker helper, then
                            // written back in lower case so the DAO receives a known value.
                            string strQryType = ValueConverter.Str(Hash["QryType"]).ToLower();

                            Hash["WfStatus"] = WorkflowConstants.ModifyWorkflowStatus;
                            // "Com", "Apv" and "ModRepair" callers use the maker check; any other
                            // caller uses the checker check.
                            if (ValueConverter.Str(Hash["CallFrom"]) == "Com" || ValueConverter.Str(Hash["CallFrom"]) == "Apv" || ValueConverter.Str(Hash["CallFrom"]) == "ModRepair")
                            {
                                Hash = WorkflowRecords.EmployeeMaker(Hash);
                            }
                            else
                            {
                                Hash = WorkflowRecords.EmployeeChecker(Hash);
                            }

                            // CheckRecord 1 blocks the action with an Alert before any update.
                            if (ValueConverter.Int(Hash["CheckRecord"]) == 1)
                            {
                                Message = Resources.Resource.V_USR_NT_ALW_TO_UPDATE;
                                ResultType = Enums.Result.Alert;
                                return;
                            }

                            Hash["QryType"] = strQryType;
                            iOfffset = oIDao.UpdateData(Hash, out ExcMessage);
                            if (iOfffset > 0)
                            {
                                if (ValueConverter.Bool(Hash["AllowMailer"]) && ValueConverter.Bool(Hash["AllowWorkFlow"]))
                                {
                                    Hash["MsgParam"] = "RECORD_REJECTED";
                                    Hash["CheckerEmpID"] = Users.EmployeePid;
                                    Hash["EmpFid"] = ValueConverter.Int(Hash["EmpFid"]);
                                    // Rejection mail also needs "EmployeeId", copied from
                                    // "EmployeeFid" as an int.
                                    Hash["EmployeeId"] = ValueConverter.Int(Hash["EmployeeFid"]);
                                    bool isSentEmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                    if (isSentEmail == false)
                                    {
                                        Message = Message = Resources.Resource.V_MSG_REC_REJECTED + ExcMessage;
                                        ExcMessage = Message = Resources.Resource.V_MSG_REC_REJECTED + ExcMessage;
                                        ResultType = Enums.Result.Error;
                                    }
                                    else
                                    {
                                        Message = Resources.Resource.V_MSG_REC_REJECTED;
                                        ResultType = Enums.Result.Success;
                                    }
                                }
                            }
                            // This runs whether or not mail was sent: a non-blank ExcMessage from
                            // UpdateData or from a failed send ends as Error with that text;
                            // otherwise both Message and ExcMessage become the rejected message.
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ExcMessage = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                Message = Resources.Resource.V_MSG_REC_REJECTED;
                                ExcMessage = Resources.Resource.V_MSG_REC_REJECTED;
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Accessor calls select through a DAO chosen by QryType; Form/AccessAllowed loads one
        /// entity by "EmployeeWorkExpId".
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Accessor")
                {
                    IDao oIDao = null;
                    if (ValueConverter.Str(Hash["QryType"]) == "Query")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                        {
                            // Only "Query" uses SelectDataSet, so DataSource holds a DataSet here
                            // and a table for the other QryTypes.
                            DataSource = oIDao.SelectDataSet(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "Quick")
                    {
                        // "Quick" reads from the personal-details DAO rather than the
                        // work-experience DAO.
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.Employee_Personal_Details_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "Report")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "AccessAllowed")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "RecordDetailsQuery")
                    {
                        // The workflow helper replaces Hash before the select, so the DAO sees the
                        // dictionary it returns.
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "WFStatus")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    // A non-empty ExcMessage from any DAO call turns the earlier Success into
                    // Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Resource.V_MSG_ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["CallType"]) == "Form" && ValueConverter.Str(Hash["QryType"]) == "AccessAllowed")
                {
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    TblEmployeeworkexperience oWorkexp = new TblEmployeeworkexperience();
                    try
                    {
                        // The entity is loaded and then evicted, so later changes to DataSource
                        // are not tracked by the session.
                        oSession.Load(oWorkexp, ValueConverter.Int(Hash["EmployeeWorkExpId"]));
                        DataSource = oWorkexp;
                        oSession.Evict(oWorkexp);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = Resources.Resource.V_MSG_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Form calls delete the entity in a transaction; Accessor calls run Revert or a
        /// workflow-approved delete through the DAO.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                int iOfffset = 0;
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Form")
                {
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        // Deletes the row whose key equals "EmployeeWorkExpId", after it has been
                        // converted to an int.
                        oSession.Delete("From TblEmployeeworkexperience where EmployeeworkexperiencePid=" + ValueConverter.Int(Hash["EmployeeWorkExpId"]));
                        oTransaction.Commit();
                        Message = Resources.Resource.V_MSG_DELETE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry records only the deleted key and the Delete mode.
                        AuditController.WriteAudit(ValueConverter.Str(Hash["EmployeeWorkExpId"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Work_Experience);
                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        Message = Resources.Resource.V_MSG_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["CallType"]) == "Accessor")
                {

                    IDao oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_WorkExp_DAO");
                    // Revert stores the DAO's DeleteData result in DataSource and returns at once,
                    // without checking ExcMessage or sending mail.
                    if (ValueConverter.Str(Hash["QryType"]) == "Revert")
                    {
                        DataSource = oIDao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }

                    if (ValueConverter.Str(Hash["QryType"]) == "WFApprove")
                    {
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);

                        // A refused approval sets an Alert but does not return; the mail block is
                        // then skipped because iOfffset stays 0.
                        if (ValueConverter.Int(Hash["AllowRecord"]) == 1)
                        {
                            if (Hash.Contains("UserMessages"))
                            {
                                Message = ValueConverter.Str(Hash["UserMessages"]);
                            }
                            else
                            {
                                Message = Resources.Resource.V_USR_NT_ALW_TO_UPDATE;
                            }
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            iOfffset = 0;

                            // CallFrom "Emp" gives QryType "WFEmployee" and "Cmp" gives
                            // "WFCompany"; any other caller keeps "WFApprove".
                            if (ValueConverter.Str(Hash["CallFrom"]) == "Emp")
                            {
                                Hash["QryType"] = "WFEmployee";
                            }
                            else if (ValueConverter.Str(Hash["CallFrom"]) == "Cmp")
                            {
                                Hash["QryType"] = "WFCompany";
                            }
                            iOfffset = oIDao.DeleteData(Hash, out ExcMessage);
                            if (!ValueConverter.IsBlank(ExcMessage))
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            ResultType = Enums.Result.Success;
                        }

                        // Runs only when DeleteData reported affected rows, and sends mail only
                        // when both AllowMailer and AllowWorkFlow are true.
                        if (iOfffset > 0)
                        {
                            if (ValueConverter.Bool(Hash["AllowMailer"]) && ValueConverter.Bool(Hash["AllowWorkFlow"]))
                            {
                                Hash["MsgParam"] = "RECORD_APPROVED";
                                Hash["CheckerEmpID"] = Users.EmployeePid;
                                Hash["EmpFid"] = ValueConverter.Int(Hash["EmpFid"]);
                                bool isSentEmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                // A failed send makes the result Error, with the mailer's message
                                // appended to the approved text.
                                if (isSentEmail == false)
                                {
                                    Message = Message = Resources.Resource.V_MSG_REC_APPROVED + ExcMessage;
                                    ExcMessage = Message = Resources.Resource.V_MSG_REC_APPROVED + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                Message = Resources.Resource.V_MSG_REC_APPROVED;
                                ResultType = Enums.Result.Success;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
