/*
 * Routes reimbursement requests carried in a HybridDictionary to the reimbursement data-access
 * objects, and turns their results into the model's DataSource, Message, ResultType and ExcMessage
 * members. Each IModel entry point casts its argument to a dictionary, keeps it in Hash and
 * branches on the COMMAND_TYPE key. Save, Create, Update and Load act only when REQUEST is
 * BUS_REQUEST; Delete does not check REQUEST. The write commands may also call Reimbursement
 * helpers that validate and return a replacement dictionary, write audit rows, insert
 * shared-employee and claim-column child rows, send workflow mail and push mobile notifications.
 * QueryReimbursementData answers three read commands through its return value instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;
using NHibernate.Criterion;
using NHibernate;
using System.Data;
using System.Net.Mail;
//Begin Class M_WF_Reimbursement
namespace EasyPay.Model
{
    /// <summary>
    /// Implements IModel explicitly, so Save, Create, Update, Load and Delete are reachable only
    /// through an IModel reference. Results are not returned; they are left on members inherited
    /// from ModelBase (Hash, DataSource, Message, ResultType, ExcMessage). Each call overwrites
    /// these members, so a later call on the same instance replaces what the previous one left for
    /// its caller to read.
    /// </summary>
    public class M_WF_Reimbursement : ModelBase, IModel
    {
        #region Constructors

        /// <summary>
        /// Needs no setup, because every entry point builds the DAO it needs through ObjectFactory
        /// at the time of the call.
        /// </summary>
        public M_WF_Reimbursement()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Maps the IModel verb onto a CRUD mode: Save becomes OverWrite, Create becomes Save, and
        /// Update stays Update. The mode does not choose the work done; COMMAND_TYPE in the
        /// dictionary does. The mode only reaches the audit records and the choice between SavedOk
        /// and UpdatedOk. A successful Create therefore reports SavedOk, while Save and Update,
        /// whose modes are not Save, report UpdatedOk.
        /// </summary>
        void IModel.Save(object aObject)
        {
            InternalSaveUpdate(aObject, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create passes CRUDMode.Save, the only mode for which the result text tests choose
        /// MessageState.SavedOk.
        /// </summary>
        void IModel.Create(object aObject)
        {
            InternalSaveUpdate(aObject, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update keeps its own mode, which the audit calls record and which makes the result texts
        /// use MessageState.UpdatedOk.
        /// </summary>
        void IModel.Update(object aObject)
        {
            InternalSaveUpdate(aObject, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Shared body of Save, Create and Update. Reads COMMAND_TYPE from the request and runs
        /// exactly one kind of work per command: a plain DAO insert, update or select; an approver
        /// check; or a full application save through a Reimbursement helper followed by child-row
        /// inserts and mail. aCRUDMode is passed through to audits and picks the saved or updated
        /// wording. The caller reads the outcome from DataSource, Message, ResultType and
        /// ExcMessage, and for several commands from EXCEPTION_MESSAGE in the dictionary.
        /// </summary>
        private void InternalSaveUpdate(object aObject, Enums.CRUDMode aCRUDMode)
        {
            // Any argument that is not a HybridDictionary, including null, makes the call do
            // nothing. DataSource, Message and ResultType then keep the values left by the
            // previous call.
            if (aObject is HybridDictionary)
            {
                // Hash now refers to the caller's own dictionary, not a copy. Entries written
                // below, such as EXCEPTION_MESSAGE, are therefore visible to the caller, unless a
                // branch first replaces Hash with the dictionary a helper returns.
                Hash = (HybridDictionary)aObject;
                if (ValueConverter.Str(Hash["REQUEST"]) == "BUS_REQUEST")
                {
                    // One Reimbursement DAO serves the branches below. The ISYSNo value tells
                    // ObjectFactory which DAO to build. The application-insert branches later
                    // point this variable at the shared-employee DAO and then at the claim-column
                    // DAO. Nothing after those loops calls the original DAO again.
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);     
                    // The first three command tests are separate if statements; the else-if chain
                    // starts at SELECT_APPROVER. A command matched here is still tested against
                    // that chain, but no command name there is the same, so it passes through
                    // without further work.
                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "SAVE_CONFIG")
                    {
                        // InsertData's return value is kept in DataSource and is also the first
                        // audit argument. The other audit calls in this method pass an employee id
                        // in that position.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // The audit row is written only when the DAO returned an empty error text.
                        // ResultType is set to Success in either case, so a failed insert shows
                        // only through ExcMessage.
                        if (ExcMessage == string.Empty)
                        {                                                    
                            // The audit key is SYSID- followed by the PK_ID entry; a PK_ID of 42
                            // gives SYSID-42. The company id comes from the COMPANY_ID entry of
                            // the request, and the audit type is Reimbursements_Configuration.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[ConstReim.COMPANY_ID]), "SYSID-" + ValueConverter.Str(Hash[ConstReim.PK_ID]), null,
                                aCRUDMode, AuditController.AuditTypes.Reimbursements_Configuration);
                        }

                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CONTROL_AMOUNT")
                    {
                        // CONTROL_AMOUNT writes no audit row. Any DAO error text stays in
                        // ExcMessage while ResultType reports Success.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "MODIFY_CONTROL_AMOUNT")
                    {
                        // Audited like SAVE_CONFIG and with the same audit type, but the first
                        // audit argument is the CEMPLOYEEID entry instead of the DAO's return
                        // value.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[ConstReim.CEMPLOYEEID]), ValueConverter.Str(Hash[ConstReim.COMPANY_ID]), "SYSID-" + ValueConverter.Str(Hash[ConstReim.PK_ID]), null,
                                aCRUDMode, AuditController.AuditTypes.Reimbursements_Configuration);
                        }
                        ResultType = Enums.Result.Success;
                    }
                    // Decides whether the logged-in employee may act, based on the approver rows
                    // the DAO returns. Rows are scanned in order until one row settles the
                    // outcome. Example with logged-in id 7: a first row with NEMPLOYEEID_1 7 and
                    // NLIMIT 500 lets the scan continue, and a second row with NEMPLOYEEID_1 9 and
                    // NESSSIONID 7 ends it with Success. A first row with NEMPLOYEEID_1 3 and
                    // NESSSIONID 4 ends the scan at once with Not Allow.
                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "SELECT_APPROVER")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        // The cast expects SelectData to return a DataTable for this command. Any
                        // other type throws InvalidCastException, and a null result throws when
                        // Rows is read.
                        DataTable dsApprover = (DataTable)DataSource;
                        if (dsApprover.Rows.Count > 0)
                        {
                            // IsValue starts true and is cleared only by a Not Allow outcome. The
                            // block after the loop therefore sets Success with an empty message
                            // for every other way the loop can end, including running past the
                            // last row.
                            bool IsValue = true;
                            for (int iIndex = 0; iIndex < dsApprover.Rows.Count; iIndex++)
                            {
                                // A row whose NEMPLOYEEID_1 is the logged-in employee lets the
                                // scan go on to the next row when its NLIMIT is non-zero. An
                                // NLIMIT of 0 stops the scan with the Not Allow alert.
                                if (ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NEMPLOYEEID_1]) == Users.LoginEmployeeId)
                                {                                    
                                    int _Limit=ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NLIMIT]);
                                    if (_Limit==0)
                                    {
                                        Message = "Not Allow";
                                        ResultType = Enums.Result.Alert;
                                        IsValue = false;
                                        break;
                                    }                                
                                }
                                else
                                    if (ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NESSSIONID]) == Users.LoginEmployeeId)
                                {
                                    // Reached when the row's NESSSIONID, rather than its
                                    // NEMPLOYEEID_1, equals the logged-in employee. The scan ends
                                    // here with Success, so later rows are never examined.
                                    ResultType = Enums.Result.Success;
                                    Message = string.Empty;
                                    break;
                                }
                                else
                                {
                                    // A row that names the employee in neither column stops the
                                    // scan with Not Allow. The first such row decides the outcome
                                    // even if a later row would have matched.
                                    Message = "Not Allow";
                                    ResultType = Enums.Result.Alert;
                                    IsValue = false;
                                    break;
                                }
                            }
                            if (IsValue==true)
                            {
                                Message = string.Empty;
                                ResultType = Enums.Result.Success;
                            }
                        }
                        else
                        {
                            // An empty approver table counts as allowed: Success with an empty
                            // message.
                            Message = string.Empty;
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "SELECT_APPROVER_1")
                    {
                        // Same scan as SELECT_APPROVER, but both columns are compared with the
                        // NEMPLOYEEID entry of the request instead of the logged-in employee. This
                        // lets the check run for an employee other than the caller; the outcome
                        // rules and the empty-table rule are unchanged.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        DataTable dsApprover = (DataTable)DataSource;
                        if (dsApprover.Rows.Count > 0)
                        {
                            bool IsValue=true;
                            for (int iIndex = 0; iIndex < dsApprover.Rows.Count; iIndex++)
                            {
                                       if (ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NEMPLOYEEID_1]) == ValueConverter.Int(Hash["NEMPLOYEEID"]))
                                {
                                    int _Limit=ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NLIMIT]);
                                    if (_Limit==0)
                                    {
                                        Message = "Not Allow";
                                        ResultType = Enums.Result.Alert;
                                        IsValue = false;
                                        break;
                                    }
                                }
                             else
                                    if (ValueConverter.Int(dsApprover.Rows[iIndex][ConstReim.NESSSIONID]) == ValueConverter.Int(Hash["NEMPLOYEEID"]))
                                {
                                    ResultType = Enums.Result.Success;
                                    Message = string.Empty;
                                    break;
                                }
                                else
                                {
                                    Message = "Not Allow";
                                    ResultType = Enums.Result.Alert;
                                    IsValue = false;
                                    break;
                                }
                            }
                            if (IsValue == true)
                            {
                                Message = string.Empty;
                                ResultType = Enums.Result.Success;
                            }
                        }
                        else
                        {
                            Message = string.Empty;
                            ResultType = Enums.Result.Success;
                        }

                    }

                    else
                        if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "MODIFY_APPROVER_DETAILS")
                        {
                            // MODIFY_APPROVER_DETAILS and APPLICATION_SAVE are plain updates. They
                            // write no audit and set Success, and any DAO error text is left in
                            // ExcMessage.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                        else
                            if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPLICATION_SAVE")
                            {
                                DataSource = dao.UpdateData(Hash, out ExcMessage);
                                ResultType = Enums.Result.Success;
                            }
                            else
                                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPLICATION_SAVE_SHARED")
                                {
                                    // Updates the shared application and, only if the DAO reports
                                    // no error, writes an application audit. The audit records the
                                    // employee code, a SYSID- key built from NCLAIM_APP_ID, the
                                    // remarks as description, and the effective amount.
                                    DataSource = dao.UpdateData(Hash, out ExcMessage);
                                    if (ExcMessage == string.Empty)
                                    {
                                        string AccountCode = ValueConverter.Str(Hash[ConstReim.CEMPLOYEEID]);
                                        string Key = "SYSID-" + ValueConverter.Str(Hash[ConstReim.NCLAIM_APP_ID]);
                                        string Desc = ValueConverter.Str(Hash[ConstReim.CREMARKS]);
                                        string Amt = ValueConverter.Str(Hash[ConstReim.NCLAIM_EFF_AMT]);
                                        Enums.CRUDMode CRUDMode = aCRUDMode;
                                        // The from-condition is built from a StringTable text,
                                        // then the effective amount with no separator, then
                                        // CCOMPANYID= and the current user's company id. For an
                                        // amount of 1500 the condition ends with 1500CCOMPANYID=
                                        // and the company id.
                                        AuditController.WriteAuditWithFromCondn(AccountCode, Key, Desc, Amt, CRUDMode, AuditController.AuditTypes.Reimbursement_Application, "", StringTable.ResolveString(145944461) + ValueConverter.Str(Hash[ConstReim.NCLAIM_EFF_AMT]) + "CCOMPANYID=" + Users.CompanyID);
                                    }

                                    ResultType = Enums.Result.Success;
                                }

                                else
                                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "ACTION_SAVE")
                                    {
                                        // ACTION_SAVE audits only on an empty error text. Its
                                        // second audit argument is the NSTATUS entry, where the
                                        // configuration audits pass the company id. The amount
                                        // goes in the fourth position, and the audit type is
                                        // Reimbursements_Configuration_action.
                                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                                        if (ExcMessage == string.Empty)
                                        {
                                            AuditController.WriteAudit(ValueConverter.Str(Hash[ConstReim.CEMPLOYEEID]),
                                                ValueConverter.Str(Hash[ConstReim.NSTATUS]), "SYSID-" + ValueConverter.Str(Hash[ConstReim.NCLAIM_APP_ID]),
                                                ValueConverter.Str(Hash[ConstReim.NCLAIM_EFF_AMT]), aCRUDMode, AuditController.AuditTypes.Reimbursements_Configuration_action);
                                        }
                                        ResultType = Enums.Result.Success;
                                    }
                                    else
                                        if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CHECK_ACTION_STATUS")
                                        {
                                            // CHECK_ACTION_STATUS and LOAD_APP_DATASET are reads
                                            // that Save also accepts, with the same calls as in
                                            // Load. LOAD_APP_DATASET returns a DataSet through
                                            // SelectDataSet; CHECK_ACTION_STATUS returns whatever
                                            // SelectData gives.
                                            DataSource = dao.SelectData(Hash, out ExcMessage);
                                            ResultType = Enums.Result.Success;
                                        }
                                        else
                                            if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_APP_DATASET")
                                            {
                                                DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                                                ResultType = Enums.Result.Success;
                                            }
                                            else
                                                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE_RECEIPT_STATUS")
                                                {
                                                    DataSource = dao.UpdateData(Hash, out ExcMessage);
                                                    // The saved or updated message and Success are
                                                    // reported only when the DAO returned no error;
                                                    // otherwise the error text is kept and Error is set.
                                                    if (ValueConverter.IsEmpty(ExcMessage))
                                                    {
                                                        Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                        ExcMessage = string.Empty;
                                                        ResultType = Enums.Result.Success;
                                                    }
                                                    else
                                                    {
                                                        Message = ExcMessage;
                                                        ResultType = Enums.Result.Error;
                                                    }

                                                }
                                                else
                                                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "INSERT_SHARED_APPLICATION_BATCH")
                                                    {

                                                        // InsertApplication_Batch validates the batch and
                                                        // returns a dictionary that becomes Hash. Every
                                                        // later check in this branch reads the helper's
                                                        // output. This branch makes no DAO call of its own.
                                                        Hash = Reimbursement.InsertApplication_Batch(Hash);
                                                        // The checks run in a fixed order, and the first
                                                        // that holds decides the result. ISSUE_ERROR equal
                                                        // to 1 gives Session Expired. Next comes a non-blank
                                                        // VALIDATION_MESSAGE. Last comes a key resolved from
                                                        // StringTable being present while VALIDATION_MESSAGE
                                                        // converts to false. Only when none holds does the
                                                        // branch treat the batch as saved.
                                                        if (ValueConverter.Int(Hash[ConstReim.ISSUE_ERROR]) == 1)
                                                        {
                                                            Message = "Session Expired";
                                                            ResultType = Enums.Result.Alert;
                                                        }
                                                        else if (!ValueConverter.IsBlank(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                        {
                                                            Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                            // The validation text is also copied into
                                                            // EXCEPTION_MESSAGE on the returned dictionary, so
                                                            // callers that read the dictionary rather than
                                                            // Message still see it.
                                                            Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                            ResultType = Enums.Result.Alert;
                                                        }
                                                        else if (Hash.Contains(StringTable.ResolveString(143140437)) && !ValueConverter.Bool(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                        {
                                                            Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                            Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                            ResultType = Enums.Result.Alert;
                                                        }
                                                        else if (ValueConverter.Bool(Hash[ConstReim.APPLY_FOR_MANY]) && ValueConverter.Bool(Hash[ConstReim.SEND_WORKFLOW]))
                                                        {
                                                            // Batch mail is sent only when both APPLY_FOR_MANY
                                                            // and SEND_WORKFLOW convert to true. When the send
                                                            // fails, the mailer's error is appended to a
                                                            // saved-but-not-mailed text, and that text goes into
                                                            // both Message and ExcMessage.
                                                            bool result = Reimbursement.ReimApplicationSendMail_Batch(Hash, out ExcMessage);
                                                            if (!result)
                                                            {
                                                                Message = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                ExcMessage = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                ResultType = Enums.Result.Error;
                                                            }
                                                            else
                                                            {
                                                                // After a successful send, the message is SavedOk or
                                                                // UpdatedOk by mode with the text and Mail Send
                                                                // successfully appended. A Create call gives SavedOk
                                                                // followed by that suffix.
                                                                Message = (aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk) + " and Mail Send successfully.";
                                                                ExcMessage = string.Empty;

                                                            }
                                                            ResultType = Enums.Result.Success;

                                                        }
                                                        else
                                                        {
                                                            // No mail requested: the plain saved or updated
                                                            // message by mode, with ExcMessage cleared.
                                                            Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                            ExcMessage = string.Empty;
                                                            ResultType = Enums.Result.Success;
                                                        }

                                                    }
                                                    else
                                                        if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "INSERT_APPLICATION")
                                                        {

                                                            // Saves one application in stages. InsertApplication
                                                            // validates the request and returns the dictionary
                                                            // that becomes Hash. Three guards then decide
                                                            // whether to stop with an alert. Otherwise the DAO
                                                            // inserts the application, and its positive return
                                                            // value is used as the new id for the
                                                            // shared-employee rows and the claim-column rows.
                                                            // Workflow mail and a mobile notification follow,
                                                            // each depending on flags in the dictionary.
                                                            Hash = Reimbursement.InsertApplication(Hash);
                                                            // The guard order matches the batch branch, except
                                                            // that the third stage tests EMAIL_STATUS. When
                                                            // EMAIL_STATUS is present and non-blank, its text
                                                            // becomes the alert and is copied into
                                                            // EXCEPTION_MESSAGE.
                                                            if (ValueConverter.Int(Hash[ConstReim.ISSUE_ERROR]) == 1)
                                                            {
                                                                Message = "Session Expired";
                                                                ResultType = Enums.Result.Alert;
                                                            }
                                                            else
                                                                    if (!ValueConverter.IsBlank(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                                {
                                                                    Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                    Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                    ResultType = Enums.Result.Alert;
                                                                }
                                                                else
                                                                        if (Hash.Contains(ConstReim.EMAIL_STATUS) && !ValueConverter.IsBlank(Hash[ConstReim.EMAIL_STATUS]))
                                                                    {
                                                                        Message = ValueConverter.Str(Hash[ConstReim.EMAIL_STATUS]);
                                                                        Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.EMAIL_STATUS]);
                                                                        ResultType = Enums.Result.Alert;
                                                                    }
                                                                    else
                                                                    {
                                                                        int ReturnValue = 0;
                                                                        // InsertData's integer is used as the new
                                                                        // application's id. It is stored in DataSource and
                                                                        // written into every child row. Only a value above
                                                                        // zero lets the child inserts, the mail and the
                                                                        // notification run; a result of 0 or below skips all
                                                                        // of them.
                                                                        ReturnValue = dao.InsertData(Hash, out ExcMessage);
                                                                        DataSource = ReturnValue;
                                                                        if (ReturnValue > 0)
                                                                        {
                                                                            DataTable dtShared = null;
                                                                            // The shared-employee table is taken from session
                                                                            // only if the stored value is a DataTable. Any other
                                                                            // value, or none, leaves dtShared null and skips the
                                                                            // shared inserts.
                                                                            if (SessionValue.GetSessionValue(ConstReim.SHARED_SESSION_KEY) is DataTable)
                                                                            {
                                                                                dtShared = (DataTable)SessionValue.GetSessionValue(ConstReim.SHARED_SESSION_KEY);
                                                                            }
                                                                            if (dtShared != null)
                                                                            {
                                                                                // Setting RowFilter on DefaultView limits the loop
                                                                                // to the rows selected by the expression
                                                                                // ConstReim.COL_R_ID followed by the logged-in
                                                                                // employee id. DefaultView.Count and DefaultView[i]
                                                                                // see only those rows, while the table itself keeps
                                                                                // all of them.
                                                                                dtShared.DefaultView.RowFilter = ConstReim.COL_R_ID + Users.LoginEmployeeId;
                                                                                // The DAO variable is switched to the
                                                                                // shared-employee DAO before the loop, so every
                                                                                // insert inside the loop goes to that DAO.
                                                                                dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_Shared);

                                                                                for (int iIndex = 0; iIndex < dtShared.DefaultView.Count; iIndex++)
                                                                                {
                                                                                    // Each visible row gets a fresh dictionary, so no
                                                                                    // value carries over between rows. The new id
                                                                                    // ReturnValue is stored under a key from
                                                                                    // StringTable, NISACTIVE is 0, and the creator is
                                                                                    // the current user id. COMMAND_TYPE
                                                                                    // INSERT_SHARED_APPLICATION and COMMAND COMMAND_DML
                                                                                    // are the command keys the DAO receives.
                                                                                    HybridDictionary hsSharedCols = new HybridDictionary();
                                                                                    hsSharedCols[StringTable.ResolveString(143139401)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.SHARED_COL_ID]);
                                                                                    hsSharedCols[StringTable.ResolveString(143139379)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.COMPANYID]);
                                                                                    hsSharedCols[StringTable.ResolveString(143139355)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.EMPLOYEE_CODE]);
                                                                                    hsSharedCols[ConstReim.NEMPLOYEEID] = Users.LoginEmployeeId;
                                                                                    // The share percentage is passed as the raw cell
                                                                                    // value. The neighbouring columns are converted to
                                                                                    // text with ValueConverter.Str first.
                                                                                    hsSharedCols[ConstReim.NSHARE_EMP_PERCENTAGE] = dtShared.DefaultView[iIndex][ConstReim.SHAREMENT_PERCENTAGE];
                                                                                    hsSharedCols[StringTable.ResolveString(143361937)] = ReturnValue;
                                                                                    hsSharedCols[ConstReim.NISACTIVE] = 0;
                                                                                    hsSharedCols[StringTable.ResolveString(143139468)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.REMARKS]);
                                                                                    hsSharedCols[ConstReim.CCREATEDBY] = Users.UserID;
                                                                                    hsSharedCols[ConstReim.COMMAND_TYPE] = ConstReim.INSERT_SHARED_APPLICATION;
                                                                                    hsSharedCols[ConstReim.COMMAND] = ConstReim.COMMAND_DML;
                                                                                    dao.InsertData(hsSharedCols, out ExcMessage);
                                                                                }
                                                                            }
                                                                            DataTable dtClaimColumn = null;
                                                                            // The claim columns come from the request
                                                                            // dictionary, not from session. A value that is not
                                                                            // a DataTable, or no value at all, skips this step.
                                                                            if (Hash[ConstReim.CLAIM_COLUMNS] is DataTable)
                                                                            {
                                                                                dtClaimColumn = (DataTable)Hash[ConstReim.CLAIM_COLUMNS];
                                                                            }
                                                                            if (dtClaimColumn != null)
                                                                            {   //CLAIM APPLICATION COLUMNS
                                                                                // Switches the DAO again, this time to the
                                                                                // claim-column DAO. From here on, dao no longer
                                                                                // points at the shared-employee DAO.
                                                                                dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_APP_COLUMN);
                                                                                for (int iIndex = 0; iIndex < dtClaimColumn.Rows.Count; iIndex++)
                                                                                {
                                                                                    HybridDictionary hsClaimColumn = new HybridDictionary();
                                                                                    // Each claim-column row is tied to the new
                                                                                    // application through ReturnValue under a key from
                                                                                    // StringTable. NCOLOUM_SEQUENCE is converted with
                                                                                    // ValueConverter.Dbl, so a sequence of 3 is sent as
                                                                                    // the double 3.0; the other fields are sent as text.
                                                                                    hsClaimColumn[StringTable.ResolveString(143139109)] = ReturnValue;
                                                                                    hsClaimColumn[ConstReim.CCOLOUMNCODE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMNCODE]);
                                                                                    hsClaimColumn[ConstReim.CDBCOLOUMNCODE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CDBCOLOUMNCODE]);
                                                                                    hsClaimColumn[ConstReim.CCOLOUMNTITLE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMNTITLE]);
                                                                                    hsClaimColumn[ConstReim.CCOLOUMVALUE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMVALUE]);
                                                                                    hsClaimColumn[ConstReim.NCOLOUM_SEQUENCE] = ValueConverter.Dbl(dtClaimColumn.Rows[iIndex][ConstReim.NCOLOUM_SEQUENCE]);
                                                                                    hsClaimColumn[ConstReim.CSOURCETABLE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CSOURCETABLE]);
                                                                                    hsClaimColumn[ConstReim.CEQUAIVALENTVALUE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CEQUAIVALENTVALUE]);
                                                                                    hsClaimColumn[ConstReim.COMMAND_TYPE] = ConstReim.INSERT_APP_COLUMN;
                                                                                    hsClaimColumn[ConstReim.COMMAND] = ConstReim.COMMAND_DML;
                                                                                    dao.InsertData(hsClaimColumn, out ExcMessage);
                                                                                }
                                                                            }
                                                                            if (ValueConverter.Bool(Hash[ConstReim.APPLY_FOR_MANY]) && ValueConverter.Bool(Hash[ConstReim.SEND_WORKFLOW]))
                                                                            {
                                                                                // The new id is stored in the dictionary under
                                                                                // CNLAIM_APP_ID before the dictionary is handed to
                                                                                // ReimApplicationSendMail. DataSource still holds
                                                                                // the boxed ReturnValue at this point, so an id of
                                                                                // 125 is stored as 125.
                                                                                Hash["CNLAIM_APP_ID"] = DataSource;
                                                                                bool result = Reimbursement.ReimApplicationSendMail(Hash, out ExcMessage);
                                                                                if (!result)
                                                                                {
                                                                                    Message = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                                    ExcMessage = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                                    ResultType = Enums.Result.Error;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // After a successful send, the text is the saved or
                                                                                    // updated message by mode with the mail-sent suffix,
                                                                                    // and ExcMessage is cleared.
                                                                                    Message = (aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk) + " and Mail Send successfully.";
                                                                                    ExcMessage = string.Empty;

                                                                                }
                                                                                ResultType = Enums.Result.Success;

                                                                            }
                                                                            else
                                                                            {
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }

                                                                            // When SAVE_COMMAND_TYPE converts to true, the
                                                                            // APPROVER_DATATABLE entry is cast to DataTable and
                                                                            // passed to the view layer's SendMobileNotification.
                                                                            // The cast accepts null but throws
                                                                            // InvalidCastException for any other value that is
                                                                            // not a DataTable.
                                                                            if (ValueConverter.Bool(Hash[ConstReim.SAVE_COMMAND_TYPE]))
                                                                            {
                                                                                DataTable _EmailData = (DataTable)Hash[ConstReim.APPROVER_DATATABLE];
                                                                                EasyPay.View.BasePage.SendMobileNotification(_EmailData);
                                                                            }
                                                                            else
                                                                            {
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }
                                                                        }
                                                                }

                                                        }
                                                        else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "INSERT_APPLICATION_WITHOUT_SESSION")
                                                        {

                                                            // Runs the same steps as INSERT_APPLICATION, but
                                                            // with InsertApplicationWithoutSession as the
                                                            // validating helper. The shared-employee rows are
                                                            // still read from session under SHARED_SESSION_KEY.
                                                            Hash = Reimbursement.InsertApplicationWithoutSession(Hash);
                                                            if (ValueConverter.Int(Hash[ConstReim.ISSUE_ERROR]) == 1)
                                                            {
                                                                Message = "Session Expired";
                                                                ResultType = Enums.Result.Alert;
                                                            }
                                                            else
                                                                    if (!ValueConverter.IsBlank(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                                {
                                                                    Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                    Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                    ResultType = Enums.Result.Alert;
                                                                }
                                                                else
                                                                        if (Hash.Contains(ConstReim.EMAIL_STATUS) && !ValueConverter.IsBlank(Hash[ConstReim.EMAIL_STATUS]))
                                                                    {
                                                                        Message = ValueConverter.Str(Hash[ConstReim.EMAIL_STATUS]);
                                                                        Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.EMAIL_STATUS]);
                                                                        ResultType = Enums.Result.Alert;
                                                                    }
                                                                    else
                                                                    {
                                                                        int ReturnValue = 0;
                                                                        // Same id rule as INSERT_APPLICATION: only a
                                                                        // positive insert result drives the child rows, the
                                                                        // mail and the notification.
                                                                        ReturnValue = dao.InsertData(Hash, out ExcMessage);
                                                                        DataSource = ReturnValue;
                                                                        if (ReturnValue > 0)
                                                                        {
                                                                            DataTable dtShared = null;
                                                                            if (SessionValue.GetSessionValue(ConstReim.SHARED_SESSION_KEY) is DataTable)
                                                                            {
                                                                                dtShared = (DataTable)SessionValue.GetSessionValue(ConstReim.SHARED_SESSION_KEY);
                                                                            }
                                                                            if (dtShared != null)
                                                                            {
                                                                                // The filter on the logged-in employee and the
                                                                                // switch to the shared-employee DAO match the
                                                                                // session variant.
                                                                                dtShared.DefaultView.RowFilter = ConstReim.COL_R_ID + Users.LoginEmployeeId;
                                                                                dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_Shared);

                                                                                for (int iIndex = 0; iIndex < dtShared.DefaultView.Count; iIndex++)
                                                                                {
                                                                                    HybridDictionary hsSharedCols = new HybridDictionary();
                                                                                    hsSharedCols[StringTable.ResolveString(143139401)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.SHARED_COL_ID]);
                                                                                    hsSharedCols[StringTable.ResolveString(143139379)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.COMPANYID]);
                                                                                    hsSharedCols[StringTable.ResolveString(143139355)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.EMPLOYEE_CODE]);
                                                                                    hsSharedCols[ConstReim.NEMPLOYEEID] = Users.LoginEmployeeId;
                                                                                    hsSharedCols[ConstReim.NSHARE_EMP_PERCENTAGE] = dtShared.DefaultView[iIndex][ConstReim.SHAREMENT_PERCENTAGE];
                                                                                    hsSharedCols[StringTable.ResolveString(143361937)] = ReturnValue;
                                                                                    hsSharedCols[ConstReim.NISACTIVE] = 0;
                                                                                    hsSharedCols[StringTable.ResolveString(143139468)] = ValueConverter.Str(dtShared.DefaultView[iIndex][ConstReim.REMARKS]);
                                                                                    hsSharedCols[ConstReim.CCREATEDBY] = Users.UserID;
                                                                                    hsSharedCols[ConstReim.COMMAND_TYPE] = ConstReim.INSERT_SHARED_APPLICATION;
                                                                                    hsSharedCols[ConstReim.COMMAND] = ConstReim.COMMAND_DML;
                                                                                    dao.InsertData(hsSharedCols, out ExcMessage);
                                                                                }
                                                                            }
                                                                            DataTable dtClaimColumn = null;
                                                                            if (Hash[ConstReim.CLAIM_COLUMNS] is DataTable)
                                                                            {
                                                                                dtClaimColumn = (DataTable)Hash[ConstReim.CLAIM_COLUMNS];
                                                                            }
                                                                            if (dtClaimColumn != null)
                                                                            {   //CLAIM APPLICATION COLUMNS
                                                                                // The switch to the claim-column DAO and the per-row
                                                                                // fields match the session variant, including the
                                                                                // Dbl conversion of the sequence.
                                                                                dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_APP_COLUMN);
                                                                                for (int iIndex = 0; iIndex < dtClaimColumn.Rows.Count; iIndex++)
                                                                                {
                                                                                    HybridDictionary hsClaimColumn = new HybridDictionary();
                                                                                    hsClaimColumn[StringTable.ResolveString(143139109)] = ReturnValue;
                                                                                    hsClaimColumn[ConstReim.CCOLOUMNCODE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMNCODE]);
                                                                                    hsClaimColumn[ConstReim.CDBCOLOUMNCODE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CDBCOLOUMNCODE]);
                                                                                    hsClaimColumn[ConstReim.CCOLOUMNTITLE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMNTITLE]);
                                                                                    hsClaimColumn[ConstReim.CCOLOUMVALUE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CCOLOUMVALUE]);
                                                                                    hsClaimColumn[ConstReim.NCOLOUM_SEQUENCE] = ValueConverter.Dbl(dtClaimColumn.Rows[iIndex][ConstReim.NCOLOUM_SEQUENCE]);
                                                                                    hsClaimColumn[ConstReim.CSOURCETABLE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CSOURCETABLE]);
                                                                                    hsClaimColumn[ConstReim.CEQUAIVALENTVALUE] = ValueConverter.Str(dtClaimColumn.Rows[iIndex][ConstReim.CEQUAIVALENTVALUE]);
                                                                                    hsClaimColumn[ConstReim.COMMAND_TYPE] = ConstReim.INSERT_APP_COLUMN;
                                                                                    hsClaimColumn[ConstReim.COMMAND] = ConstReim.COMMAND_DML;
                                                                                    dao.InsertData(hsClaimColumn, out ExcMessage);
                                                                                }
                                                                            }
                                                                            // Unlike the session variant, the dictionary is
                                                                            // handed to ReimApplicationSendMail without the
                                                                            // CNLAIM_APP_ID entry holding the new id.
                                                                            if (ValueConverter.Bool(Hash[ConstReim.APPLY_FOR_MANY]) && ValueConverter.Bool(Hash[ConstReim.SEND_WORKFLOW]))
                                                                            {
                                                                                bool result = Reimbursement.ReimApplicationSendMail(Hash, out ExcMessage);
                                                                                if (!result)
                                                                                {
                                                                                    Message = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                                    ExcMessage = "Application has been saved successfully and Mail not send due to " + ExcMessage;
                                                                                    ResultType = Enums.Result.Error;
                                                                                }
                                                                                else
                                                                                {
                                                                                    Message = (aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk) + " and Mail Send successfully.";
                                                                                    ExcMessage = string.Empty;

                                                                                }
                                                                                ResultType = Enums.Result.Success;

                                                                            }
                                                                            else
                                                                            {
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }

                                                                            // The notification step matches the session variant:
                                                                            // a true SAVE_COMMAND_TYPE sends the
                                                                            // APPROVER_DATATABLE table to
                                                                            // SendMobileNotification.
                                                                            if (ValueConverter.Bool(Hash[ConstReim.SAVE_COMMAND_TYPE]))
                                                                            {
                                                                                DataTable _EmailData = (DataTable)Hash[ConstReim.APPROVER_DATATABLE];
                                                                                EasyPay.View.BasePage.SendMobileNotification(_EmailData);
                                                                            }
                                                                            else
                                                                            {
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }
                                                                        }
                                                                }

                                                        }
                                                        else
                                                            if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE_APPLICATION_STATUS")
                                                            {
                                                                // Runs the DAO update, then replaces DataSource with
                                                                // a new, empty HybridDictionary. Callers of this
                                                                // command receive a dictionary, the same kind the
                                                                // two update branches below return, here with no
                                                                // EXCEPTION_MESSAGE entry.
                                                                DataSource = dao.UpdateData(Hash, out ExcMessage);
                                                                HybridDictionary hsApprovalDetail = new HybridDictionary();
                                                                ResultType = Enums.Result.Success;
                                                                DataSource = hsApprovalDetail;

                                                            }
                                                            else
                                                                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE_APPLICATION_STATUS_WITH_SESSION" || ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE")
                                                                {
                                                                    // hsErrorDetail is created before the helper runs
                                                                    // and becomes DataSource at the end of the branch
                                                                    // whatever happens. Callers of these two command
                                                                    // names therefore always get a dictionary back, even
                                                                    // after a session or validation alert.
                                                                    HybridDictionary hsErrorDetail = new HybridDictionary();
                                                                    // Both UPDATE_APPLICATION_STATUS_WITH_SESSION and
                                                                    // UPDATE take this path. UpdateApplication returns
                                                                    // the dictionary that replaces Hash.
                                                                    Hash = Reimbursement.UpdateApplication(Hash);
                                                                    // This branch has two guard stages: ISSUE_ERROR
                                                                    // equal to 1, then a non-blank VALIDATION_MESSAGE.
                                                                    // There is no EMAIL_STATUS stage here.
                                                                    if (ValueConverter.Int(Hash[ConstReim.ISSUE_ERROR]) == 1)
                                                                    {
                                                                        Message = "Session Expired";
                                                                        ResultType = Enums.Result.Alert;

                                                                    }
                                                                    else if (!ValueConverter.IsBlank(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                                    {
                                                                        Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                        Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                        ResultType = Enums.Result.Alert;

                                                                    }
                                                                    else
                                                                    {
                                                                        int ReturnValue = 0;
                                                                        // ResultType is set to Success as soon as InsertData
                                                                        // returns, before its value is examined. Mail is
                                                                        // attempted only for a positive result with
                                                                        // APPLY_FOR_MANY and SEND_WORKFLOW both true.
                                                                        ReturnValue = dao.InsertData(Hash, out ExcMessage);
                                                                        ResultType = Enums.Result.Success;
                                                                        DataSource = ReturnValue;
                                                                        if (ReturnValue > 0 && ValueConverter.Bool(Hash[ConstReim.APPLY_FOR_MANY]) && ValueConverter.Bool(Hash[ConstReim.SEND_WORKFLOW]))
                                                                        {
                                                                            bool result = Reimbursement.ReimApplicationSendMail(Hash, out ExcMessage);
                                                                            if (!result)
                                                                            {
                                                                                // A failed send puts the mailer's error first and
                                                                                // the processed-but-not-mailed text after it. For an
                                                                                // error text E, Message becomes E followed by -
                                                                                // Application has been processed successfully and
                                                                                // Mail not send.
                                                                                Message = ExcMessage + " - Application has been processed successfully and Mail not send ";
                                                                                // This entry wraps Message in a further
                                                                                // saved-but-not-mailed prefix. Whenever Message is
                                                                                // non-blank at the end of the branch, the copy step
                                                                                // replaces this entry with Message itself.
                                                                                hsErrorDetail["EXCEPTION_MESSAGE"] = "Application has been saved successfully and Mail not send due to " + Message;


                                                                                ResultType = Enums.Result.Error;
                                                                                DataSource = hsErrorDetail;
                                                                            }
                                                                            else
                                                                            {
                                                                                // On a successful send the text is chosen by
                                                                                // aCRUDMode, with ExcMessage cleared and ResultType
                                                                                // Success.
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? StringTable.ResolveString(145944258) : MessageState.UpdatedOk + " and Mail Send successfully.";
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }

                                                                        }
                                                                        // The notification step is the same as in the insert
                                                                        // branches: a true SAVE_COMMAND_TYPE sends the
                                                                        // APPROVER_DATATABLE table to
                                                                        // SendMobileNotification.
                                                                        if (ValueConverter.Bool(Hash[ConstReim.SAVE_COMMAND_TYPE]))
                                                                        {
                                                                            DataTable _EmailData = (DataTable)Hash[ConstReim.APPROVER_DATATABLE];
                                                                            EasyPay.View.BasePage.SendMobileNotification(_EmailData);
                                                                        }
                                                                        else
                                                                        {
                                                                            Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                            ExcMessage = string.Empty;
                                                                            ResultType = Enums.Result.Success;
                                                                        }
                                                                    }
                                                                    // Any non-blank Message, whether an alert, a failure
                                                                    // or a success text, is copied into
                                                                    // EXCEPTION_MESSAGE on hsErrorDetail. The presence
                                                                    // of that key alone therefore does not signal an
                                                                    // error; ResultType does.
                                                                    if (!ValueConverter.IsBlank(Message))
                                                                    {
                                                                        hsErrorDetail["EXCEPTION_MESSAGE"] = Message;
                                                                    }
                                                                    DataSource = hsErrorDetail;

                                                                }
                                                                else
                                                                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE_APPLICATION_STATUS_WITHOUT_SESSION" || ValueConverter.Str(Hash["COMMAND_TYPE"]) == "UPDATE_WI_SE")
                                                                    {
                                                                        HybridDictionary hsErrorDetail = new HybridDictionary();
                                                                        // Handles UPDATE_APPLICATION_STATUS_WITHOUT_SESSION
                                                                        // and UPDATE_WI_SE with
                                                                        // UpdateApplicationWithoutSession. The guard order,
                                                                        // the positive-id mail rule, the notification step
                                                                        // and the final copy into hsErrorDetail are the same
                                                                        // as in the branch above.
                                                                        Hash = Reimbursement.UpdateApplicationWithoutSession(Hash);
                                                                        if (ValueConverter.Int(Hash[ConstReim.ISSUE_ERROR]) == 1)
                                                                        {
                                                                            Message = "Session Expired";
                                                                            ResultType = Enums.Result.Alert;

                                                                        }
                                                                        else if (!ValueConverter.IsBlank(Hash[ConstReim.VALIDATION_MESSAGE]))
                                                                        {
                                                                            Message = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                            Hash["EXCEPTION_MESSAGE"] = ValueConverter.Str(Hash[ConstReim.VALIDATION_MESSAGE]);
                                                                            ResultType = Enums.Result.Alert;

                                                                        }
                                                                        else
                                                                        {
                                                                            int ReturnValue = 0;
                                                                            ReturnValue = dao.InsertData(Hash, out ExcMessage);
                                                                            ResultType = Enums.Result.Success;
                                                                            DataSource = ReturnValue;
                                                                            // Mail needs all three conditions: a positive insert
                                                                            // result, APPLY_FOR_MANY true and SEND_WORKFLOW
                                                                            // true.
                                                                            if (ReturnValue > 0 && ValueConverter.Bool(Hash[ConstReim.APPLY_FOR_MANY]) && ValueConverter.Bool(Hash[ConstReim.SEND_WORKFLOW]))
                                                                            {

                                                                                bool result = Reimbursement.ReimApplicationSendMail(Hash, out ExcMessage);
                                                                                if (!result)
                                                                                {
                                                                                    Message = ExcMessage + " - Application has been processed successfully and Mail not send ";
                                                                                    hsErrorDetail["EXCEPTION_MESSAGE"] = "Application has been saved successfully and Mail not send due to " + Message;


                                                                                    ResultType = Enums.Result.Error;
                                                                                    DataSource = hsErrorDetail;
                                                                                }
                                                                                else
                                                                                {
                                                                                    Message = aCRUDMode == Enums.CRUDMode.Save ? StringTable.ResolveString(145944258) : MessageState.UpdatedOk + " and Mail Send successfully.";
                                                                                    ExcMessage = string.Empty;
                                                                                    ResultType = Enums.Result.Success;
                                                                                }

                                                                            }
                                                                            if (ValueConverter.Bool(Hash[ConstReim.SAVE_COMMAND_TYPE]))
                                                                            {
                                                                                DataTable _EmailData = (DataTable)Hash[ConstReim.APPROVER_DATATABLE];
                                                                                EasyPay.View.BasePage.SendMobileNotification(_EmailData);
                                                                            }
                                                                            else
                                                                            {
                                                                                Message = aCRUDMode == Enums.CRUDMode.Save ? MessageState.SavedOk : MessageState.UpdatedOk;
                                                                                ExcMessage = string.Empty;
                                                                                ResultType = Enums.Result.Success;
                                                                            }
                                                                        }
                                                                        // Copies a non-blank Message into EXCEPTION_MESSAGE,
                                                                        // then hands the dictionary to the caller through
                                                                        // DataSource, as in the session variant.
                                                                        if (!ValueConverter.IsBlank(Message))
                                                                        {
                                                                            hsErrorDetail["EXCEPTION_MESSAGE"] = Message;
                                                                        }
                                                                        DataSource = hsErrorDetail;
                                                                    }
                }
            }
        }

        /// <summary>
        /// Read entry point. For a BUS_REQUEST dictionary it runs the one select branch that
        /// matches COMMAND_TYPE and stores the DAO's table, DataSet or derived table in DataSource.
        /// A shared check after the branches turns any DAO error text into an Error result. The two
        /// summary commands also add a computed column, filter the rows, and write extra tables
        /// back into the request dictionary.
        /// </summary>
        void IModel.Load(object aObject)
        {
            // A non-dictionary argument, including null, is ignored, and the earlier result
            // members stay as they were.
            if (aObject is HybridDictionary)
            {
                Hash = (HybridDictionary)aObject;
                if (ValueConverter.Str(Hash["REQUEST"]) == "BUS_REQUEST")
                {
                    DAO.IDao dao;
                    // The Reimbursement DAO is the only DAO Load uses. Each branch differs only in
                    // the call it makes and what it does with the result.
                    dao = dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    // The command tests form one else-if chain, so at most one branch runs.
                    // Several command names share a branch, and many are compared with texts
                    // resolved at run time through StringTable.ResolveString.
                    if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_CONFIG" || ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_CONFIG_WITH_SESSION")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CHK_CONFIG_EXIST")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CONTROL_DATA" || ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CONTROL_DATA_WITH_SESSION")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "WORKFLOW_SUMMARY_DATA")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "WORKFLOW_SUPERVISOR_DATA")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPROVAL_WFLOW_DATA")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146753187))
                    {
                        // The plain read branches differ only in calling SelectData or
                        // SelectDataSet. The same DAO call serves several commands, so any
                        // difference between them is carried in Hash.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146719357))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146719016))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146764587))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146393620))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_APP_DATASET")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CHECK_ACTION_STATUS")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(143377370))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(143116073))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146764262))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPROVAL_SUMMARY_INBOX" || ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPROVAL_SUMMARY_INBOX_LOAD")
                    {
                        // Summary branch for APPROVAL_SUMMARY_INBOX and
                        // APPROVAL_SUMMARY_INBOX_LOAD. The DataSet's first table holds the rows to
                        // filter, and the first row of its second table is passed to
                        // UtilityRights.CheckApplicability together with the first table.
                        DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);
                        DataTable dt = ds.Tables[0];
                        DataTable dt1 = ds.Tables[1];
                        
                        // MENU_TYPE is added as an Int32 column before CheckApplicability runs. A
                        // table that already has MENU_TYPE makes Columns.Add throw
                        // DuplicateNameException, and an empty second table throws on Rows[0].
                        DataColumn _dcMenuType = new DataColumn(ConstReim.MENU_TYPE, typeof(System.Int32));
                        dt.Columns.Add(_dcMenuType);
                        Core.UtilityRights.CheckApplicability(dt, dt1.Rows[0]);
                        // The row filter keeps the rows that satisfy ConstReim.MENU_TYPE_CONDN.
                        // ToTable copies only those rows into a new table for DataSource, while dt
                        // keeps all its rows.
                        dt.DefaultView.RowFilter = ConstReim.MENU_TYPE_CONDN;
                        DataSource = dt.DefaultView.ToTable();

                        // The second table is written back into the request dictionary, which is
                        // the caller's own object, so the caller can read it after Load returns.
                        Hash[ConstReim.EMPLOYEE_RIGHTS] = dt1;
                        // In dashboard mode the DataSet must hold at least six tables. Indexes 2
                        // to 5 are stored as the inbox, outbox metadata, inbox metadata and outbox
                        // tables, and table 1 is stored again as HEADER_DT. Fewer tables make the
                        // Tables indexer throw.
                        if (ValueConverter.Bool(Hash[ConstReim.IS_DASHBOARD_MULTI]))
                        {
                            Hash[ConstReim.APPROVAL_INBOX_DT] = ds.Tables[2];
                            Hash[ConstReim.APPROVAL_OUTBOX_META_DT] = ds.Tables[3];
                            Hash[ConstReim.APPROVAL_INBOX_META_DT] = ds.Tables[4];
                            Hash[ConstReim.APPROVAL_OUTBOX_DT] = ds.Tables[5];
                            Hash[ConstReim.HEADER_DT] = ds.Tables[1];
                        }
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPROVAL_SUMMARY_OUTBOX")
                    {
                        // The outbox summary repeats the inbox handling step for step: the same
                        // table positions, MENU_TYPE column, filter, rights entry and dashboard
                        // entries.
                        DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);
                        DataTable dt = ds.Tables[0];
                        DataTable dt1 = ds.Tables[1];
                        DataColumn _dcMenuType = new DataColumn(ConstReim.MENU_TYPE, typeof(System.Int32));
                        dt.Columns.Add(_dcMenuType);
                        Core.UtilityRights.CheckApplicability(dt, dt1.Rows[0]);
                        dt.DefaultView.RowFilter = ConstReim.MENU_TYPE_CONDN;
                        DataSource = dt.DefaultView.ToTable();

                        Hash[ConstReim.EMPLOYEE_RIGHTS] = dt1;
                        if (ValueConverter.Bool(Hash[ConstReim.IS_DASHBOARD_MULTI]))
                        {
                            Hash[ConstReim.APPROVAL_INBOX_DT] = ds.Tables[2];
                            Hash[ConstReim.APPROVAL_OUTBOX_META_DT] = ds.Tables[3];
                            Hash[ConstReim.APPROVAL_INBOX_META_DT] = ds.Tables[4];
                            Hash[ConstReim.APPROVAL_OUTBOX_DT] = ds.Tables[5];
                            Hash[ConstReim.HEADER_DT] = ds.Tables[1];
                           
                          
                        }

                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146723842))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146712959))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_ATTRIBUTE_DETAIL")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146752288))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146752415))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146760358))
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == StringTable.ResolveString(146752111))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CLAIM_HISTORY_STATUS")
                    {
                        // CLAIM_HISTORY_STATUS and CHECK_BUDGET_LIMIT return a DataSet;
                        // CLAIM_SHARED_STATUS returns SelectData's single result.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CLAIM_SHARED_STATUS")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CHECK_BUDGET_LIMIT")
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // The error check runs after whichever branch matched. A non-empty ExcMessage
                    // replaces that branch's Success with Error and the ErrorFetch message, while
                    // DataSource keeps what the DAO returned.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageState.ErrorFetch;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete entry point. Unlike the other entry points it does not check REQUEST, only that
        /// the argument is a HybridDictionary. Simple commands call DeleteData directly. The
        /// configuration and application deletes first refuse records with children, then route the
        /// deletion through the audit DAO, then report DeletedOk, ErrorDelete or
        /// RecChildReferenced.
        /// </summary>
        void IModel.Delete(object aObject)
        {
            if (aObject is HybridDictionary)
            {
                Hash = (HybridDictionary)aObject;
                // dao starts as null and is assigned only inside a matching branch, so an unknown
                // command leaves it unused and changes nothing.
                DAO.IDao dao=null;
                // This branch does not return, unlike DELETE_VAL, so the later tests still run;
                // none of them can match this command name.
                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "DELETE_VAL_AC")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    DataSource = dao.DeleteData(Hash, out ExcMessage);               
                    ResultType = Enums.Result.Success;
                }

                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "DELETE_VAL")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                    return;
                }
                // Deletion is refused with RecChildReferenced when CheckRecordExist reports a
                // referencing record. Only when it reports none does the audit DAO step run.
                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "DELETE_CONFIG")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = MessageState.RecChildReferenced;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    // Within this branch the Reimbursement DAO is used only for the existence
                    // check; DeleteData goes to the audit DAO. COMMAND_TYPE is set to INSERT_AUDIT
                    // for that call and restored right after, because Hash is the caller's
                    // dictionary and would otherwise keep INSERT_AUDIT.
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_Audit);
                    Hash["COMMAND_TYPE"] = "INSERT_AUDIT";
                    dao.DeleteData(Hash, out ExcMessage);
                    Hash["COMMAND_TYPE"] = "DELETE_CONFIG";
                    // ExcMessage here comes from the audit DAO's call, the last call that writes
                    // it. A non-empty text gives Error with ErrorDelete; otherwise the result is
                    // DeletedOk with Success.
                    if (ExcMessage != string.Empty)
                    {
                        Message = MessageState.ErrorDelete;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = MessageState.DeletedOk;
                    ResultType = Enums.Result.Success;
                    return;
                }
                // DELETE_CONFIG_WITH_SESSION follows the same three steps and restores its own
                // command name after the audit DAO call.
                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "DELETE_CONFIG_WITH_SESSION")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = MessageState.RecChildReferenced;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_Audit);
                    Hash["COMMAND_TYPE"] = "INSERT_AUDIT";
                    dao.DeleteData(Hash, out ExcMessage);
                    Hash["COMMAND_TYPE"] = "DELETE_CONFIG_WITH_SESSION";
                    if (ExcMessage != string.Empty)
                    {
                        Message = MessageState.ErrorDelete;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = MessageState.DeletedOk;
                    ResultType = Enums.Result.Success;
                    return;
                }
                // Same refuse, audit-delete and report steps. Afterwards COMMAND_TYPE is set to a
                // text resolved from StringTable instead of the literal DELETE_APPLICATION, so
                // Hash holds that resolved text when Delete returns.
                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "DELETE_APPLICATION")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = MessageState.RecChildReferenced;
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement_Audit);
                    Hash["COMMAND_TYPE"] = "INSERT_AUDIT";
                    dao.DeleteData(Hash, out ExcMessage);
                    Hash["COMMAND_TYPE"] = StringTable.ResolveString(146380225);
                    if (ExcMessage != string.Empty)
                    {
                        Message = MessageState.ErrorDelete;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = MessageState.DeletedOk;
                    ResultType = Enums.Result.Success;
                    return;
                }
                // Like DELETE_VAL_AC, this is a direct DeleteData call that sets Success and
                // leaves any error text in ExcMessage.
                if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "CLAIM_RECEIPT_DELETE")
                {
                    dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);
                    DataSource = dao.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                

            }
        }

        /// <summary>
        /// Answers three read commands by return value for internal callers. It leaves DataSource,
        /// Message, ResultType and the Hash member untouched, because its parameter of the same
        /// name hides that member; only ExcMessage is written, through the out argument. Any other
        /// command type returns null.
        /// </summary>
        internal object QueryReimbursementData(HybridDictionary Hash)
        {
            object oResult = null;
            DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject(ISYSNo.Reimbursement);


            // Same table layout and filtering as the inbox branch of Load: the MENU_TYPE column,
            // CheckApplicability on the first row of the second table, then the MENU_TYPE_CONDN
            // filter. It writes no rights or dashboard tables back into the dictionary.
            if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "APPROVAL_SUMMARY_INBOX_LOAD")
            {
                DataSet ds = dao.SelectDataSet(Hash, out ExcMessage);
                DataTable dt = ds.Tables[0];
                DataTable dt1 = ds.Tables[1];
                DataColumn _dcMenuType = new DataColumn(ConstReim.MENU_TYPE, typeof(System.Int32));
                dt.Columns.Add(_dcMenuType);
                Core.UtilityRights.CheckApplicability(dt, dt1.Rows[0]);
                dt.DefaultView.RowFilter = ConstReim.MENU_TYPE_CONDN;
                oResult = dt.DefaultView.ToTable();
            }
            else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "WORKFLOW_SUMMARY_DATA")
            {
                // WORKFLOW_SUMMARY_DATA returns SelectData's result as is; LOAD_ATTRIBUTE_DETAIL
                // below returns the whole DataSet.
                oResult = dao.SelectData(Hash, out ExcMessage);
            }
            else if (ValueConverter.Str(Hash["COMMAND_TYPE"]) == "LOAD_ATTRIBUTE_DETAIL")
            {
                oResult = dao.SelectDataSet(Hash, out ExcMessage);
            }
            // oResult stays null when no command matched. A caller cannot tell that case apart
            // from a DAO that returned null.
            return oResult;
        }

        #endregion
    }
    //End of class M_WF_Reimbursement
}
//End of namespace EasyPay.Model
