/*
 * Drives the employee induction workflow on top of a HybridDictionary of request fields that the
 * caller builds and that this model reads and rewrites in place. Save, Create and Update all
 * funnel into CrudOperations. It picks an insert, update, approval or alert path from the
 * ScreenMode entry and writes through a DAO obtained from ObjectFactory. When the notification
 * flags allow, it stamps source, subject and status fields into the same dictionary before handing
 * it to WorkflowRecords.SendEmail. Load is a ScreenMode dispatcher that chooses a DAO per mode and
 * sometimes reshapes the returned tables before exposing them, and Delete handles bulk deletion
 * and the decline workflow. Results leave through the inherited DataSource, Message, ExcMessage
 * and ResultType members rather than through return values.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_WF_EmployeeInduction.
    /// This class provides the implementations for the <c>IModel</c> interface methods. <c>IModel</c> interface
    /// defines the basic CRUD operations. 
    /// </summary>
    public class M_WF_EmployeeInduction : ModelBase, IModel
    {
        #region Public Methods

        /// <summary>
        /// Constructor. Initializes the variables.
        /// </summary>
        public M_WF_EmployeeInduction()
        {
        }

        #endregion

        #region IModel Members

        /// <summary>
        /// Saves the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be saved.
        /// </param>
        void IModel.Save(object c)
        {
            // Save maps to CRUDMode.OverWrite, but the branch actually taken inside CrudOperations
            // is chosen from the ScreenMode entry of the dictionary.
            CrudOperations(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Inserts the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be inserted.
        /// </param>
        void IModel.Create(object c)
        {
            // Create maps to CRUDMode.Save, so inserts reach the same ScreenMode dispatcher as
            // Save and Update.
            CrudOperations(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Updates the data after the application is validated.
        /// </summary>
        /// <param name="c">
        /// Value to be modified.
        /// </param>
        void IModel.Update(object c)
        {
            // Update maps to CRUDMode.Update and, like the other two, depends on ScreenMode to
            // decide between insert, update, approval and alert handling.
            CrudOperations(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Creates / Updates the employee induction records.
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        /// <param name="saveMode">
        /// Indicates the <c>CRUDMode</c> under which the record will be processed.  
        /// </param>
        private void CrudOperations(object c, Enums.CRUDMode saveMode)
        {

            // Anything other than a HybridDictionary is ignored: no DAO call is made, and
            // DataSource, Message and ResultType keep whatever values they already had.
            if (c is HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (HybridDictionary)c;
                // i is used only by the AlertMode branch, where it receives the id of the alert
                // record inserted there.
                int i = 0;
                // One DAO is resolved up front from the ClassNames.M_WF_EmployeeInduction key and
                // shared by every write branch below; a ScreenMode that matches no branch leaves
                // it unused and ResultType unchanged.
                IDao dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction);

                // ScreenMode is compared as a string, one mode per branch; Insert_Mode is a plain
                // insert with no permission check and no notification.
                if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Insert_Mode)
                {
                    // DataSource receives whatever InsertData returns; the induction branch below
                    // reads the same result as an int and treats a positive value as the new
                    // record id.
                    DataSource = dao.InsertData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Induction_Insert_Mode)
                {
                    // The record is inserted before the security profile check, so the
                    // administrator alert below is returned after the row already exists.
                    DataSource = dao.InsertData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;

                    //Employee Administrator Logged In
                    if (ValueConverter.Int(Hash[FieldIndexTable.RespSecurityProfileId]) == 1)
                    {
                        // RespSecurityProfileId 1 is the administrator case per the comment above;
                        // this path ends with an Alert result and sends no notification.
                        Message = MessagesEnumerator.WorkflowAlerts.NoPermission_MangerDetailsStore;
                        ResultType = Enums.Result.Alert;
                        return;

                    }
                    // Notification needs all three conditions: a positive id from the insert, and
                    // NotificationFlag and NotificationWorkflows both true. For example,
                    // DataSource 42 with both flags true sends mail with sourceId 42; with either
                    // flag false the method falls through with Success and without setting
                    // Message.
                    if (ValueConverter.Int(DataSource) > 0 && ValueConverter.Bool(Hash[FieldIndexTable.NotificationFlag]) && ValueConverter.Bool(Hash[FieldIndexTable.NotificationWorkflows]))
                    {
                        //########## WORKFLOW  - 2 ############
                        Hash[FieldIndexTable.sourceId] = ValueConverter.Int(DataSource);
                        // These entries are written into the caller's own dictionary object, so
                        // afterwards the caller sees sourceId, sourceTable, subject, workflowflag
                        // 0 and TransactionStatus IND in place of any earlier values.
                        Hash[FieldIndexTable.sourceTable] = "INDUCTION_EMP";
                        Hash[FieldIndexTable.NofitiSubject] = "Employee Induction Workflow";
                        // whatid is stored back as an int, replacing whatever type the caller had
                        // placed under that key.
                        Hash[FieldIndexTable.whatid] = ValueConverter.Int(Hash[FieldIndexTable.whatid]);
                        Hash[FieldIndexTable.workflowflag] = 0;
                        // IND distinguishes this mail from the update path, which sends UPDATEIND
                        // with otherwise the same fields.
                        Hash[FieldIndexTable.TransactionStatus] = "IND";

                        // SendEmail reads the whole prepared dictionary and reports failure
                        // through its bool result, with details in ExcMessage.
                        bool inducted = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                        if (!inducted)
                        {
                            // On mail failure the insert is not undone; Message and ExcMessage
                            // both carry the failure text with the mail error appended, and
                            // ResultType becomes Error.
                            this.Message = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                            this.ExcMessage = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            // The send-success message set here is replaced a few lines below, so
                            // after a successful send the caller sees
                            // Inducted_Employee_Successfully.
                            this.Message = MessagesEnumerator.MyMessages.Success_Send_Email;
                            this.ResultType = Enums.Result.Success;
                        }

                        // This is the final message for an inducted record whose notification mail
                        // went out.
                        Message = MessagesEnumerator.MyMessages.Inducted_Employee_Successfully;
                        ResultType = Enums.Result.Success;
                        return;
                    }

                }
                else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Induction_Update_Mode)
                {
                    // DataSource holds UpdateData's result, which the non-draft check below reads
                    // as a positive count.
                    DataSource = dao.UpdateData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;

                    //Employee Administrator Logged In
                    if (ValueConverter.Int(Hash[FieldIndexTable.RespSecurityProfileId]) == 1)
                    {

                        // As with insert, the administrator check comes after the update has
                        // already been written.
                        Message = MessagesEnumerator.WorkflowAlerts.NoPermission_MangerDetailsStore;
                        ResultType = Enums.Result.Alert;
                        return;

                    }

                    //if data successfully updated and its not Draft status then notification is send
                    if (ValueConverter.Int(DataSource) > 0 && ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]).ToLower() != "draft")
                    {
                        //notification is send when Notification flag is true in app config table

                        if (ValueConverter.Bool(Hash[FieldIndexTable.NotificationFlag]) && ValueConverter.Bool(Hash[FieldIndexTable.NotificationWorkflows]))
                        {
                            //########## WORKFLOW ############
                            Hash[FieldIndexTable.sourceId] = ValueConverter.Int(Hash[FieldIndexTable.RecordId]);
                            // On update, sourceId comes from the existing RecordId in the
                            // dictionary, not from the DAO result as on insert.
                            Hash[FieldIndexTable.sourceTable] = "INDUCTION_EMP";
                            Hash[FieldIndexTable.NofitiSubject] = "Employee Induction Workflow";
                            Hash[FieldIndexTable.whatid] = ValueConverter.Int(Hash[FieldIndexTable.whatid]);
                            Hash[FieldIndexTable.workflowflag] = 0;
                            // UPDATEIND overwrites the caller's TransactionStatus; the draft test
                            // above has already read the original value, so the order matters.
                            Hash[FieldIndexTable.TransactionStatus] = "UPDATEIND";

                            // Same mail call as the insert path, with the update-specific source
                            // id and status.
                            bool inducted = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!inducted)
                            {
                                // A failed mail returns Error before the success message below is
                                // set, while the updated row stays written.
                                this.Message = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                                this.ExcMessage = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                                this.ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                this.Message = MessagesEnumerator.MyMessages.Success_Send_Email;
                                this.ResultType = Enums.Result.Success;
                            }
                        }

                        // Reached for any non-draft update with a positive result whether or not
                        // mail was sent, because it sits outside the flag check; a draft or
                        // zero-row update skips it and leaves Success with Message untouched.
                        Message = MessagesEnumerator.MyMessages.Inducted_Employee_Successfully;
                        ResultType = Enums.Result.Success;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Induction_Approved_Mode)
                {
                    // Approval is only a data update here: no permission check and no
                    // notification.
                    DataSource = dao.UpdateData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.AlertMode)
                {
                    //If Mail Resend Functionality Available then activate isResend
                    Hash[FieldIndexTable.isResend] = "1";

                    // At Draft status an HTML alert body is built directly, and no workflow
                    // configuration lookup is made.
                    if (ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == MessagesEnumerator.Status.Draft)
                    {
                        // The body mixes br and nbsp markup with values from the dictionary and
                        // the logged-in user, and is stored under NotificationTemplate.
                        string strAlertContent = string.Concat("Dear ", ValueConverter.Int(Hash[FieldIndexTable.empId]), ",</br></br> &nbsp;&nbsp;&nbsp;");
                        // The date part is the server clock formatted as dd-MMM-yyyy, and the time
                        // is taken from the time entry through StrDBSafe.
                        strAlertContent += "Please be informed that your induction is kept in Draft state by" + ValueConverter.Int(Hash[FieldIndexTable.empId]) + EncodingTable.Extension + Users.UserID + " and the same" + System.DateTime.Now.ToString("dd-MMM-yyyy") + " at " + ValueConverter.StrDBSafe(Hash[FieldIndexTable.time]) + " due to <b><u><font color=\"red\">" + Users.CompanyID + ".</font></u></b></br>";

                        Hash[FieldIndexTable.NotificationTemplate] = strAlertContent;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == MessagesEnumerator.Status.Induction_Rejected || ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == MessagesEnumerator.Status.Screen_Rejected)
                    {
                        // Both rejected statuses go through UpdateWorkflowConfigRecords, and Hash
                        // is replaced by the dictionary it returns, so later reads use that
                        // result.
                        Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                    }
                    else
                    {
                        //To identify the workflow configuration to process the workflow
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                    }

                    // isemployeeadmin is read from the dictionary as returned by the lookup above,
                    // or as the caller sent it on the draft path; value 1 stops here with an Alert
                    // and inserts nothing.
                    if (ValueConverter.Int(Hash[FieldIndexTable.isemployeeadmin]) == 1)
                    {
                        if (ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == MessagesEnumerator.Status.Draft)
                        {
                            // For drafts the ExcMessage entry becomes the message directly,
                            // whereas other statuses fall back to AlertConfigurationFail when that
                            // entry is absent.
                            Message = ValueConverter.Str(Hash[FieldIndexTable.ExcMessage]);
                        }
                        else if (Hash.Contains(FieldIndexTable.ExcMessage))
                        {
                            Message = ValueConverter.Str(Hash[FieldIndexTable.ExcMessage]);
                        }
                        else
                        {
                            Message = MessagesEnumerator.MyMessages.AlertConfigurationFail;
                        }

                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    // An already-alerted record gets no second alert row; otherwise the dictionary
                    // is turned into an insert request.
                    if (!ValueConverter.Bool(Hash[FieldIndexTable.IsAlreadyAlerted]))
                    {
                        i = 0;
                        Hash[FieldIndexTable.isResend] = "1";
                        // ScreenMode is switched to Insert_Mode before InsertData, and the
                        // returned id is written back as RecordId, so Hash ends up describing the
                        // inserted alert record.
                        Hash[FieldIndexTable.ScreenMode] = Enums.ScreenMode.Insert_Mode;
                        i = dao.InsertData(Hash, out ExcMessage);
                        Hash[FieldIndexTable.RecordId] = i;
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves values from database, can be displayed modified and deleted. 
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        void IModel.Load(object c)
        {
            // Load acts only on a HybridDictionary whose Category entry equals
            // CRUDOperation.Retrive; any other input leaves every result as it was.
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                if (ValueConverter.Str(Hash[FieldIndexTable.Category]) == MessagesEnumerator.CRUDOperation.Retrive)
                {
                    // This is the default DAO for modes that do not swap in another one; each
                    // branch below sets DataSource from exactly one DAO call.
                    IDao dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction);
                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Select_All_Employees_Mode)
                    {

                        // All-employees selection returns the DAO's SelectData result as it is.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.SelectScreenDetails_Mode)
                    {

                        // Screen details come back as a DataSet rather than a single table.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.InductedEmployees_List)
                    {
                        // Inducted lists use the dedicated induction DAO and then
                        // EmployeeEntityDefinitionStore. The DataSet and workflowflag go into
                        // CreateBasicProfileCoordinatesEmpInduction, and the result is read back
                        // from the store's MSSDSCoordinates table, so the two store calls must
                        // stay in this order.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction_DAO);
                        EmployeeEntityDefinitionStore.CreateBasicProfileCoordinatesEmpInduction(dao.SelectDataSet(Hash, out ExcMessage), ValueConverter.Int(Hash[FieldIndexTable.workflowflag]));
                        DataSource = EmployeeEntityDefinitionStore.GetDataStore().Tables[FieldIndexTable.MSSDSCoordinates];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.StaffVisibleCustomDetails_Mode)
                    {

                        // Staff-visible custom details use the default DAO's single-table select.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.RecordDetails_Mode)
                    {
                        // RecordDetailsQuery returns the dictionary to query with, and Hash is
                        // replaced by it before SelectData runs.
                        Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.History_Insert_Mode)
                    {
                        // This mode performs a read here, returning the DAO's DataSet.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.JobTitle_Mode)
                    {
                        // Job titles come from the default DAO's single-table select.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.GetEmpOrgDetails)
                    {
                        // Organisation details come from the default DAO's single-table select.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Evnolix_DAO)
                    {
                        // The lookup lists for this mode, nationality, country, state, security
                        // profile, department and designation are all served by the Evnolix_DAO
                        // class rather than the induction DAO.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Nationality_List_Mode)
                    {
                        // The nationality, country, state, department, designation and security
                        // profile lookups each resolve Evnolix_DAO and pass the same dictionary,
                        // ScreenMode included, for that DAO to read.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Country_List_Mode || ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.State_List_Mode)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.GetEmpSupervisorandMgtContacts)
                    {
                        // Supervisor and management contacts come from the management details DAO
                        // as a DataSet.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_ManagementDetailsStore_DAO);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        if (DataSource != null)
                        {
                            DataSet dt = (DataSet)DataSource;
                            if (dt.Tables.Count > 0)
                            {
                                // Tables 0 and 1 are renamed to the clist constants so callers can
                                // find them by name instead of position; an empty DataSet is
                                // passed through unchanged.
                                dt.Tables[0].TableName = ConstantsTable.clist_supervisorContacts;
                                dt.Tables[1].TableName = ConstantsTable.clist_mgtContacts;
                            }
                            DataSource = dt;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.getEmpName)
                    {
                        // Employee name lookup uses the induction DAO rather than the default one
                        // created above.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.getRespSecurityProfileId_Mode)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Department_List_Mode)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Designation_List_Mode)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.Evnolix_DAO);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.CheckEmployeeAlert)
                    {
                        // CheckEmployeeAlert flattens a four-table DataSet into one grid: each
                        // identification tag from table 0 becomes a header row, followed by one
                        // row per bank linked to it in table 1.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction_DAO);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);

                        // Header rows carry AccountId, AccountNo and IsCorrect 1, while bank rows
                        // carry AccountId, BankId, BankName and IsCorrect 0, so IsCorrect tells
                        // the two kinds of row apart.
                        DataTable dt = new DataTable();
                        dt.Columns.Add(FieldIndexTable.BankId, typeof(int));
                        dt.Columns.Add(FieldIndexTable.BankName);
                        dt.Columns.Add(FieldIndexTable.AccountId, typeof(int));
                        dt.Columns.Add(FieldIndexTable.AccountNo);
                        dt.Columns.Add(FieldIndexTable.IsCorrect, typeof(bool));
                        dt.Columns.Add(FieldIndexTable.IsWrong, typeof(bool));

                        // strId collects the ids of banks that have at least one matching row in
                        // table 2, each followed by EncodingTable.Extension.
                        string strId = string.Empty;


                        DataSet set = (DataSet)DataSource;
                        for (int i = 0; i < set.Tables[0].Rows.Count; i++)
                        {
                            DataRow dr = dt.NewRow();
                            dr[FieldIndexTable.AccountId] = ValueConverter.Int(set.Tables[0].Rows[i][FieldIndexTable.IdentificationTagId]);
                            dr[FieldIndexTable.AccountNo] = ValueConverter.Str(set.Tables[0].Rows[i][FieldIndexTable.AccountNo]);
                            dr[FieldIndexTable.IsCorrect] = 1;
                            dt.Rows.Add(dr);

                            // Table 1's default view is re-filtered for each tag, using the text
                            // in FieldIndexTable.Parent followed by the tag id, so the view holds
                            // only that tag's banks.
                            set.Tables[1].DefaultView.RowFilter = FieldIndexTable.Parent + ValueConverter.Int(set.Tables[0].Rows[i][FieldIndexTable.IdentificationTagId]);

                            for (int j = 0; j < set.Tables[1].DefaultView.Count; j++)
                            {
                                DataRow dr1 = dt.NewRow();
                                dr1[FieldIndexTable.AccountId] = ValueConverter.Str(set.Tables[0].Rows[i][FieldIndexTable.IdentificationTagId]);
                                dr1[FieldIndexTable.BankId] = ValueConverter.Int(set.Tables[1].DefaultView[j][FieldIndexTable.BankId]);
                                dr1[FieldIndexTable.BankName] = ValueConverter.Str(set.Tables[1].DefaultView[j][FieldIndexTable.BankName]);
                                dr1[FieldIndexTable.IsCorrect] = 0;

                                // Table 2 is filtered the same way with FieldIndexTable.Child and
                                // the bank id, and only its row count is used.
                                set.Tables[2].DefaultView.RowFilter = FieldIndexTable.Child + ValueConverter.Int(set.Tables[1].DefaultView[j][FieldIndexTable.BankId]);
                                if (set.Tables[2].DefaultView.Count > 0)
                                {
                                    // Example: tag 5 with banks 7 and 9 under it, and table 2 rows
                                    // only for bank 9, gives the rows (5, header), (5, bank 7) and
                                    // (5, bank 9), and strId becomes 9 followed by the separator.
                                    strId = strId + ValueConverter.Int(set.Tables[1].DefaultView[j][FieldIndexTable.BankId]) + EncodingTable.Extension;
                                }
                                dt.Rows.Add(dr1);
                            }
                        }

                        bool blCheck = false;

                        // Table 3 is scanned until the first row whose RecordExist converts to
                        // true; Assigned is false when no row does or when the table has no rows.
                        if (set.Tables[3] != null)
                        {
                            for (int j = 0; j < set.Tables[3].Rows.Count; j++)
                            {
                                blCheck = ValueConverter.Bool(set.Tables[3].Rows[j][FieldIndexTable.RecordExist]);
                                if (blCheck)
                                    break;
                            }
                        }

                        // Assigned and AssignedString travel back to the caller in the dictionary,
                        // while DataSource becomes the built grid instead of the raw DataSet.
                        Hash[FieldIndexTable.Assigned] = blCheck;
                        Hash[FieldIndexTable.AssignedString] = strId;

                        DataSource = dt;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.GetEmpInitiatingContact)
                    {
                        // Initiating contacts come from the induction DAO as a DataSet.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction_DAO);
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.CheckEmailAccount)
                    {
                        // Email account checks go through the email DAO.
                        dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_Wf_E_Email_Dao);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.GetEmpOrgInformation)
                    {
                        // Organisation information uses the default DAO created at the top of this
                        // branch.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage from the chosen DAO call turns the Success set above
                    // into Error with Err_DBFatalError.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessagesEnumerator.MyMessages.Err_DBFatalError;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes records from the database. 
        /// </summary>
        /// <param name="c">
        /// this object will be retrieved as <c>Hashtable</c> so that, the required parameters
        /// can be retrieved and used as per the method call.
        /// </param>
        void IModel.Delete(object c)
        {
            // i holds the row count from the decline delete and gates the notification step.
            int i = 0;

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                //Hash table is assigned with the current object values.
                Hash = (System.Collections.Specialized.HybridDictionary)c;

                // Delete, like Load, runs only when Category equals CRUDOperation.Retrive.
                if (ValueConverter.Str(Hash[FieldIndexTable.Category]) == MessagesEnumerator.CRUDOperation.Retrive)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(ClassNames.M_WF_EmployeeInduction);

                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.DeleteAllRecordsMode)
                    {
                        // Bulk deletion goes through the induction DAO and reports Success with no
                        // permission check or notification.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    //### WORKFLOW - 1 ###
                    if (ValueConverter.Str(Hash[FieldIndexTable.ScreenMode]) == Enums.ScreenMode.Decline_Mode)
                    {
                        //to check if employee is admin
                        Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        // isemployeeadmin is read from the dictionary returned by the workflow
                        // lookup; when it is 1, nothing is deleted and the result is an Alert
                        // carrying the lookup's ExcMessage or AlertConfigurationFail.
                        if (ValueConverter.Int(Hash[FieldIndexTable.isemployeeadmin]) == 1)
                        {
                            if (Hash.Contains(FieldIndexTable.ExcMessage))
                            {
                                this.Message = ValueConverter.Str(Hash[FieldIndexTable.ExcMessage]);
                            }
                            else
                            {
                                this.Message = MessagesEnumerator.MyMessages.AlertConfigurationFail;
                            }

                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            i = 0;
                            // ScreenMode is rewritten so the DAO receives a mode matching the
                            // status: drafts use Decline_Draft_Mode, the Screen status uses
                            // DeleteScreenModule_Mode, and any other status keeps Decline_Mode.
                            if (ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == MessagesEnumerator.Status.Draft)
                            {
                                Hash[FieldIndexTable.ScreenMode] = Enums.ScreenMode.Decline_Draft_Mode;
                            }
                            else if (ValueConverter.Str(Hash[FieldIndexTable.TransactionStatus]) == ConstantsTable.Screen)
                            {
                                Hash[FieldIndexTable.ScreenMode] = Enums.ScreenMode.DeleteScreenModule_Mode;
                            }

                            // DeleteData's result is taken as an affected-row count; the Success
                            // set here stays unless the mail step below fails.
                            i = dao.DeleteData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }

                        // Mail goes out only when at least one row was deleted and both
                        // notification flags are true.
                        if (i > 0 && ValueConverter.Bool(Hash[FieldIndexTable.NotificationFlag]) && ValueConverter.Bool(Hash[FieldIndexTable.NotificationWorkflows]))
                        {

                            // The decline mail names INDUCTION_EMP_TMP as its source table and
                            // keeps whatid as a string, whereas the insert and update paths store
                            // it as an int; sourceId and TransactionStatus are not set here.
                            Hash[FieldIndexTable.sourceTable] = "INDUCTION_EMP_TMP";
                            Hash[FieldIndexTable.NofitiSubject] = "Employee Induction Workflow";
                            Hash[FieldIndexTable.whatid] = ValueConverter.Str(Hash[FieldIndexTable.whatid]);
                            bool inducted = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!inducted)
                            {
                                // A failed mail reports Error even though the rows are already
                                // deleted.
                                this.Message = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                                this.ExcMessage = MessagesEnumerator.MyMessages.EmployeEligibity_InductedFail + ExcMessage;
                                this.ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                this.Message = MessagesEnumerator.MyMessages.Success_Send_Email;
                                this.ResultType = Enums.Result.Success;
                            }

                        }
                        // Decline_Mode returns here in every outcome, after the Alert, Success or
                        // Error has been set.
                        return;
                    }
                }
            }
        }
    }

    #endregion
}
