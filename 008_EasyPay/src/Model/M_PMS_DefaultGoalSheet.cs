/*
 * Handles requests for goal sheets and performance letters that arrive as a HybridDictionary. It
 * reads the "Task" and "TripType" keys to pick a data operation, then runs it through a DAO
 * obtained from ObjectFactory. Save, Load and Delete each copy the request into the shared Hash
 * field and pass ExcMessage as an out argument to every DAO call. They then turn the result into
 * the inherited DataSource, Message and ResultType values that callers read. Some save branches
 * re-query with TripType "SELECTPMSFORLETTER" and mail one letter per qualifying row, building the
 * mail table with NewPMSData. The Load branch for "GETPMS" copies rights settings into each goal
 * row.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;
using System.Web.Util;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using EasyPayDomain;
namespace EasyPay.Model
{
    /// <summary>
 /// The Model class to handle PMS default goal factor filling
 /// </summary>
    public class M_PMS_DefaultGoalSheet : ModelBase, IModel
    {
        #region Constructors 
        /// <summary>
        /// Default constructor
        /// </summary>
        public M_PMS_DefaultGoalSheet()
        {

        }

        /// <summary>
        /// The CRUD mode passed here reaches only the audit calls inside Save. Which branch runs
        /// depends on TripType alone, so Save, Create and Update differ only in how their audit
        /// entries are labelled.
        /// </summary>
        void IModel.Save(object entity)
        { Save(entity, Enums.CRUDMode.OverWrite); }
        #endregion

        /// <summary>
        /// Create labels its audit entries with CRUDMode.Save rather than OverWrite. Apart from
        /// that it behaves like the other save entry points.
        /// </summary>
        void IModel.Create(object c)
        { Save(c, Enums.CRUDMode.Save); } 
        /// <summary>
        /// Update labels its audit entries with CRUDMode.Update. It dispatches exactly as Save
        /// does.
        /// </summary>
        void IModel.Update(object c)
        { Save(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// Copies course fields from the shared Hash onto a TblCourse, so Hash must already hold
        /// the form values. Any entity that is not a TblCourse is returned untouched. When chkpid
        /// is false, the primary key the entity already carries is kept.
        /// </summary>
        private object ConvertFormToCourse(object entity, bool chkpid)
        {
            if (entity is TblCourse)
            {
                TblCourse _Course = (TblCourse)entity;


                if (chkpid)
                {
                    // The primary key is overwritten from the form only on request.
                    // ValueConverter.Int converts whatever value the form sent.
                    _Course.CoursePid = ValueConverter.Int(Hash["CoursePid"]);
                }

                _Course.Coursecode = ValueConverter.Str(Hash["Coursecode"]);
                _Course.Coursename = ValueConverter.Str(Hash["Coursename"]);

                _Course.Coursedetails = ValueConverter.Str(Hash["Coursedetails"]);
                // The company comes from the logged-in user, not from the form. A course therefore
                // always lands in the caller's own company, whatever the request contains.
                _Course.CompanyFid = Users.CompanyID;

            }
            return entity;
        }

        /// <summary>
        /// Acts only when the entity is a HybridDictionary whose Task is
        /// "Administration.EasyPayMaster", and does nothing otherwise. Each TripType branch sets
        /// DataSource and ExcMessage. A shared status block at the end then maps ExcMessage to
        /// Message and ResultType, unless the branch returned early or changed TripType to
        /// "SELECTPMSFORLETTER".
        /// </summary>
        private void Save(object entity, Enums.CRUDMode intCrudMode)
        {
            if ((entity is System.Collections.Specialized.HybridDictionary))
            {
                // Hash is instance state. Replacing it here means every later read in this call,
                // including the closing status block, sees this request.
                Hash = (System.Collections.Specialized.HybridDictionary)entity;
                if ((ValueConverter.Str(Hash["Task"]) == "Administration.EasyPayMaster"))
                {
                    // One default goal sheet DAO serves most branches. The letter-sending branches
                    // swap it for the PMS goal sheet DAO before their select.
                    IDao objDao = (IDao)ObjectFactory.CreateObject(AppConstants.IDao_Transaction_PMS_DefaultGoalSheet_Option);
                    if ((ValueConverter.Str(Hash["TripType"]) == "UPLOAD"))
                    {

                        // The DAO's return value becomes DataSource and is also passed, as text,
                        // as the first audit argument. The audit entry is written only when the
                        // insert reports no error.
                        DataSource = objDao.InsertData(Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        { EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["EmployeeName"]), ValueConverter.Str(Hash["Year"]), null, intCrudMode, AuditController.AuditTypes.Goalsheet_Allocation); }

                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "NEWALLOCATE"))
                    {
                        // Unlike UPLOAD, this insert writes no audit entry. The closing status
                        // block still reports success or failure from ExcMessage.
                        DataSource = objDao.InsertData(Hash, out this.ExcMessage);

                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "NEWEMPLOYEE"))
                    {
                        // Runs an update instead of an insert. On success it audits with the
                        // updating user's name as the first argument.
                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        { EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["UpdateUserName"]), ValueConverter.Str(Hash["EmployeeName"]), ValueConverter.Str(Hash["Year"]), null, intCrudMode, AuditController.AuditTypes.Goalsheet_Allocation); }

                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "NEWPA"))
                    {
                        DataSource = objDao.InsertData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "UPDATEGOAL"))
                    {
                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "RESENDPMSLETTER"))
                    {
                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "RESENDPMSLETTER_ENGINE"))
                    {
                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "UPDATEGOALTOALLOCATE"))
                    {
                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);

                        // Returns before any letter is sent when the update failed. The closing
                        // status block is skipped as well, so the failure message set here is
                        // final.
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            Message = "FailuretoProcessyourRequest";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // The select result is held as a whole DataSet. It is needed both for its
                        // first table and as an argument to WorkflowLetter.
                        DataSet objDSUpdateToAllocate = null;
                        // The mail table is created once, before the loop, so rows pile up in it.
                        // For example, if source rows 0 and 2 qualify, the letter built for row 2
                        // sees a table holding two rows, and SendMail gets 2, the index in the
                        // source table.
                        DataTable dtablePMSData = NewPMSData();
                        // Hash keeps this new TripType after the branch ends. As a result the
                        // closing status block is skipped, and Message and ResultType are not set
                        // after letters are mailed.
                        Hash["TripType"] = "SELECTPMSFORLETTER";

                        // Letter data comes from the goal sheet option DAO, not the default goal
                        // sheet DAO. The select reuses the same Hash, now carrying the new
                        // TripType.
                        objDao = (IDao)ObjectFactory.CreateObject(AppConstants.IDao_Transaction_PMSGoalSheet_Option);
                        objDSUpdateToAllocate = objDao.SelectDataSet(Hash, out this.ExcMessage);
                        // The select is expected to return at least one table. Tables[0] is read
                        // without a count check.
                        DataTable dtUpdateToAllocate = objDSUpdateToAllocate.Tables[0];
                        if ((dtUpdateToAllocate.Rows.Count > 0))
                        {
                            for (int p = 0;p < dtUpdateToAllocate.Rows.Count;p++)
                            {
                                DataRow drUpdateToAllocate = dtUpdateToAllocate.Rows[p];
                                // Only rows with both SaveFlag and AllocatedFlag true get a
                                // letter. Every other row is skipped and adds nothing to the mail
                                // table.
                                if (ValueConverter.Bool(drUpdateToAllocate["SaveFlag"]) && ValueConverter.Bool(drUpdateToAllocate["AllocatedFlag"]))
                                {
                                    DataRow dr = dtablePMSData.NewRow();
                                    dr["Active"] = ValueConverter.Str(drUpdateToAllocate["Active"]);
                                    dr["AssociateName"] = ValueConverter.Str(drUpdateToAllocate["AssociateName"]);
                                    dr["anivdays"] = ValueConverter.Str(drUpdateToAllocate["anivdays"]);
                                    dr["Year"] = ValueConverter.Str(drUpdateToAllocate["Year"]);
                                    // AllocatedFlag is copied as the raw value. The target column
                                    // is typed bool, so the DataTable converts it on assignment.
                                    dr["AllocatedFlag"] = drUpdateToAllocate["AllocatedFlag"];
                                    dr["CompanyFid"] = ValueConverter.Int(drUpdateToAllocate["CompanyFid"]);
                                    dr["AssociateCode"] = ValueConverter.Str(drUpdateToAllocate["AssociateCode"]);
                                    dr["AssociateEmail"] = ValueConverter.Str(drUpdateToAllocate["AssociateEmail"]);
                                    dr["ReceiptType"] = ValueConverter.Str(drUpdateToAllocate["AssociateMail"]);
                                    // The description is a plain concatenation. For example,
                                    // ProfilePid 12 and PMSOrTemplate "PMS" give
                                    // "SummaryofPMS12PMSYearPMS".
                                    dr["Description"] = "SummaryofPMS" + ValueConverter.Int(drUpdateToAllocate["ProfilePid"]) + "PMSYear" + ValueConverter.Str(Hash["PMSOrTemplate"]);
                                    dr["CompanyName"] = ValueConverter.Str(drUpdateToAllocate["CompanyName"]);
                                    dr["HODtoHRBPNote"] = ValueConverter.Str(drUpdateToAllocate["HODtoHRBPNote"]);
                                    dr["Signings"] = ValueConverter.Str(drUpdateToAllocate["Signings"]);
                                    dr["WorkFlowDescription"] = ValueConverter.Str(drUpdateToAllocate["WorkFlowDescription"]);
                                    dr["ProcessFlag"] = ValueConverter.Bool(drUpdateToAllocate["ProcessFlag"]);
                                    dr["WorkingDays"] = ValueConverter.Int(drUpdateToAllocate["AssociateMail"]);
                                    // AllocatedBy records the current user, not a value from the
                                    // source row. Because the column is untyped, it is stored as
                                    // text.
                                    dr["AllocatedBy"] = Users.UserID;
                                    dr["ManagerName"] = ValueConverter.Str(drUpdateToAllocate["ManagerName"]);
                                    dr["ManagerEmailID"] = ValueConverter.Str(drUpdateToAllocate["ManagerEmailID"]);
                                    dr["ManagerCode"] = ValueConverter.Str(drUpdateToAllocate["ManagerCode"]);
                                    // Int values put into the untyped columns, such as
                                    // SummaryofPMSPid and WorkingDays, are stored as strings. Only
                                    // AllocatedFlag, CompanyFid and ProcessFlag have typed
                                    // columns.
                                    dr["SummaryofPMSPid"] = ValueConverter.Int(drUpdateToAllocate["SummaryofPMSPid"]);
                                    dr["Goalcycle"] = ValueConverter.Str(drUpdateToAllocate["Goalcycle"]);
                                    dr["ReceiptTypeUM"] = ValueConverter.Str(drUpdateToAllocate["ReceiptTypeUM"]);
                                    // HRInfo is always blank in letters sent from this branch.
                                    dr["HRInfo"] = string.Empty;
                                    dtablePMSData.Rows.Add(dr);

                                    // Each letter gets both the accumulated mail table and the
                                    // full selected DataSet. SendMail then receives the position
                                    // of the current source row.
                                    EasyPay.Core.WorkflowLetter objPMSMail = new EasyPay.Core.WorkflowLetter(EasyPay.Core.WorkflowLetter.WorkflowLetterType.PMS, dtablePMSData, objDSUpdateToAllocate);
                                    objPMSMail.SendMail(p);
                                }
                            }
                        }

                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "ADDSELFGOAL"))
                    {
                        // The self-allocation helper returns a dictionary that replaces Hash.
                        // TripType is written again afterwards so the update and the closing
                        // status block see "ADDSELFGOAL", whatever the returned dictionary holds.
                        Hash = WorkflowRecords.PMS_SelfAllocate(Hash);
                        Hash["TripType"] = "ADDSELFGOAL";

                        // When the helper reports failure, its error text is copied into
                        // ExcMessage and no update runs. The closing status block then reports the
                        // error.
                        if (ValueConverter.Bool(Hash["FailuretoProcessyourRequest"]))
                        { this.ExcMessage = ValueConverter.Str(Hash["ErorrMessages"]); }
                        else
                        {
                            // Uses the default DAO created at the top, since this branch never
                            // swaps it.
                            this.DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                        }

                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "PMSEDITREVIEW"))
                    {
                        // The edit-review workflow helper reshapes Hash first. TripType is then
                        // restored before the update.
                        Hash = WorkflowRecords.PMSUpdateWF(Hash);
                        Hash["TripType"] = "PMSEDITREVIEW";

                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "APPROVEREJECTREVIEW"))
                    {
                        // Accept and reject reviews also pass through a workflow helper whose
                        // returned dictionary replaces Hash. TripType is restored before the
                        // update runs.
                        Hash = WorkflowRecords.AcceptRejectPMSWF(Hash);
                        Hash["TripType"] = "APPROVEREJECTREVIEW";

                        DataSource = objDao.UpdateData(Hash, out this.ExcMessage);
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "SETGOALALL") || (ValueConverter.Str(Hash["TripType"]) == "SETTEMPLATERESPONSIBILITY"))
                    {

                        // This branch serves two TripTypes. strError stays empty unless the
                        // SETGOALALL validation finds a problem.
                        string strError = string.Empty;
                        string IpFlag = string.Empty;

                        if ((ValueConverter.Str(Hash["TripType"]) == "SETGOALALL"))
                        {
                            // Validation runs only for SETGOALALL. It is given ProfilePid,
                            // SummaryofPMSPid and the fixed mode "UPDATEGOALTOALLOCATE", and
                            // returns a non-empty message when the goals may not be set.
                            strError = WorkflowRecords.GoalErrorMessages(ValueConverter.Int(Hash["ProfilePid"]), ValueConverter.Int(Hash["SummaryofPMSPid"]), "UPDATEGOALTOALLOCATE", out IpFlag);
                        }

                        // SETTEMPLATERESPONSIBILITY always proceeds. SETGOALALL proceeds only when
                        // validation returned an empty message.
                        if ((ValueConverter.Str(Hash["TripType"]) == "SETTEMPLATERESPONSIBILITY") || (strError == string.Empty))
                        {

                            this.DataSource = objDao.UpdateData(Hash, out this.ExcMessage);

                            DataSet objDSUpdateToAllocate1 = null;
                            // Letters are mailed only when the request is not for a template. For
                            // a template, TripType is left unchanged, so the closing status block
                            // reports "Template Resent Successfully" or the error.
                            if ((ValueConverter.Str(Hash["PMSOrTemplate"]) != "TEMPLATE"))
                            {
                                // This failure check runs only on the non-template path and
                                // returns before any letters are sent. The template path relies on
                                // the closing status block instead.
                                if (!ValueConverter.IsEmpty(this.ExcMessage))
                                {
                                    Message = "FailuretoProcessyourRequest";
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                DataTable dtablePMSData = NewPMSData();
                                Hash["TripType"] = "SELECTPMSFORLETTER";

                                // As in UPDATEGOALTOALLOCATE, the DAO is swapped and TripType
                                // changed before the select. Both suppress the closing status
                                // block for this path.
                                objDao = (IDao)ObjectFactory.CreateObject(AppConstants.IDao_Transaction_PMSGoalSheet_Option);
                                objDSUpdateToAllocate1 = objDao.SelectDataSet(Hash, out this.ExcMessage);
                                DataTable dtUpdateToAllocate1 = objDSUpdateToAllocate1.Tables[0];
                                if ((dtUpdateToAllocate1.Rows.Count > 0))
                                {
                                    for (int k = 0;k < dtUpdateToAllocate1.Rows.Count;k++)
                                    {
                                        DataRow drUpdateToAllocate = dtUpdateToAllocate1.Rows[k];
                                        // The same SaveFlag and AllocatedFlag filter applies. Rows
                                        // accumulate in one mail table across iterations.
                                        if (ValueConverter.Bool(drUpdateToAllocate["SaveFlag"]) && ValueConverter.Bool(drUpdateToAllocate["AllocatedFlag"]))
                                        {
                                            DataRow dr = dtablePMSData.NewRow();
                                            dr["Active"] = ValueConverter.Str(drUpdateToAllocate["Active"]);
                                            dr["AssociateName"] = ValueConverter.Str(drUpdateToAllocate["AssociateName"]);
                                            dr["anivdays"] = ValueConverter.Str(drUpdateToAllocate["anivdays"]);
                                            dr["Year"] = ValueConverter.Str(drUpdateToAllocate["Year"]);
                                            dr["AllocatedFlag"] = drUpdateToAllocate["AllocatedFlag"];
                                            dr["CompanyFid"] = ValueConverter.Int(drUpdateToAllocate["CompanyFid"]);
                                            dr["AssociateCode"] = ValueConverter.Str(drUpdateToAllocate["AssociateCode"]);
                                            dr["AssociateEmail"] = ValueConverter.Str(drUpdateToAllocate["AssociateEmail"]);
                                            dr["ReceiptType"] = ValueConverter.Str(drUpdateToAllocate["AssociateMail"]);
                                            // Unlike the other letter branch, this description
                                            // also includes a source column and a separator, both
                                            // named by StringTable lookups. ProfilePid is read
                                            // here as text rather than as an int.
                                            dr["Description"] = "SummaryofPMS" + ValueConverter.Str(drUpdateToAllocate[StringTable.ResolveString(143376605)]) + StringTable.ResolveString(143556502) + ValueConverter.Str(drUpdateToAllocate["ProfilePid"]) + "PMSYear" + ValueConverter.Str(Hash["PMSOrTemplate"]);
                                            dr["CompanyName"] = ValueConverter.Str(drUpdateToAllocate["CompanyName"]);
                                            dr["HODtoHRBPNote"] = ValueConverter.Str(drUpdateToAllocate["HODtoHRBPNote"]);
                                            dr["Signings"] = ValueConverter.Str(drUpdateToAllocate["Signings"]);
                                            dr["WorkFlowDescription"] = ValueConverter.Str(drUpdateToAllocate["WorkFlowDescription"]);
                                            dr["ProcessFlag"] = ValueConverter.Bool(drUpdateToAllocate["ProcessFlag"]);
                                            dr["WorkingDays"] = ValueConverter.Int(drUpdateToAllocate["AssociateMail"]);
                                            dr["AllocatedBy"] = Users.UserID;
                                            dr["ManagerName"] = ValueConverter.Str(drUpdateToAllocate["ManagerName"]);
                                            dr["ManagerEmailID"] = ValueConverter.Str(drUpdateToAllocate["ManagerEmailID"]);
                                            dr["ManagerCode"] = ValueConverter.Str(drUpdateToAllocate["ManagerCode"]);
                                            dr["SummaryofPMSPid"] = ValueConverter.Int(drUpdateToAllocate["SummaryofPMSPid"]);
                                            dr["Goalcycle"] = ValueConverter.Str(drUpdateToAllocate["Goalcycle"]);
                                            dr["ReceiptTypeUM"] = ValueConverter.Str(drUpdateToAllocate["ReceiptTypeUM"]);
                                            dr["HRInfo"] = string.Empty;
                                            dtablePMSData.Rows.Add(dr);

                                            // The letter receives the accumulated table and the
                                            // full DataSet. SendMail gets the source row index k.
                                            EasyPay.Core.WorkflowLetter objPMSMail = new EasyPay.Core.WorkflowLetter(EasyPay.Core.WorkflowLetter.WorkflowLetterType.PMS, dtablePMSData, objDSUpdateToAllocate1);
                                            objPMSMail.SendMail(k);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // "loop1" is a marker, not data. The closing status block checks it to
                            // return an Alert, with Message still holding the validation text.
                            this.DataSource = "loop1";
                            this.Message = strError;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "REASSIGNREMINDER"))
                    {
                        // The reminder workflow helper returns a dictionary carrying Error, Flag,
                        // FlagMessage and AssignRecords. That dictionary replaces Hash.
                        Hash = WorkflowRecords.PMSWorkflow(Hash);
                        ExcMessage = ValueConverter.Str(Hash["Error"]);
                        // A Flag of 1 ends the request as an Alert with the helper's own message.
                        // The closing status block is skipped.
                        if (ValueConverter.Int(Hash["Flag"]) == 1)
                        {
                            Message = ValueConverter.Str(Hash["FlagMessage"]);
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            if ((ExcMessage == string.Empty))
                            {
                                // Success is set here, but the closing status block below still
                                // runs while TripType is not "SELECTPMSFORLETTER". When ExcMessage
                                // is empty, it then replaces this Message with a resend message.
                                ResultType = Enums.Result.Success;
                                Message = "Goal Letter Successfully Assigned";

                                // The assignment audit entry is written only when the helper set
                                // AssignRecords.
                                if (ValueConverter.Bool(Hash["AssignRecords"]))
                                { EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["UpdateUserName"]), ValueConverter.Str(Hash["Coursecode"]), "Base: " + ValueConverter.Str(Hash["ReminderHRBP"]) + " Goals Allocated : ", ValueConverter.Str(Hash["UpdateUserName"]), intCrudMode, AuditController.AuditTypes.Goalsheet_Assignment); }
                            }
                            else
                            {
                                // A non-empty error from the helper is shown to the user as an
                                // Alert, not an Error. The closing status block may still override
                                // it.
                                ResultType = Enums.Result.Alert;
                                Message = ExcMessage;
                            }
                        }
                    }
                    // This is the shared result mapping for every Save path that leaves TripType
                    // other than "SELECTPMSFORLETTER". That includes requests whose TripType
                    // matched no branch, which then report from whatever ExcMessage already holds.
                    if ((ValueConverter.Str(Hash["TripType"]) != "SELECTPMSFORLETTER"))
                    {
                        if ((ExcMessage == string.Empty))
                        {
                            // This catches the marker written when SETGOALALL validation failed.
                            // It returns with Alert and keeps the validation message set earlier.
                            if ((ValueConverter.Str(this.DataSource) == "loop1"))
                            {
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                            // The success text depends only on PMSOrTemplate, not on which branch
                            // ran. For example, a successful UPLOAD without "TEMPLATE" reports
                            // "PMS Resent Successfully".
                            if ((ValueConverter.Str(Hash["PMSOrTemplate"]) == "TEMPLATE"))
                            { Message = "Template Resent Successfully"; }
                            else
                            { Message = "PMS Resent Successfully"; }
                            
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // Any non-empty ExcMessage ends as a generic failure message. The DAO
                            // text stays in ExcMessage.
                            Message = "FailuretoProcessyourRequest";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Serves reads for two Task values. "Administration.EasyPayMaster" dispatches on TripType
        /// to the default goal sheet DAO. "Administration" with TripType "RETRIEVE" loads a single
        /// TblCourse through NHibernate.
        /// </summary>
        void IModel.Load(object entity)
        {
            if ((entity is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)entity;
                if ((ValueConverter.Str(Hash["Task"]) == "Administration.EasyPayMaster"))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(AppConstants.IDao_Transaction_PMS_DefaultGoalSheet_Option);
                    if ((ValueConverter.Str(Hash["TripType"]) == "RETRIEVE"))
                    {
                        // ResultType is set to Success before any error is checked. The ExcMessage
                        // check after the branches turns it into Error when the DAO reported a
                        // problem.
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "RETRIEVEDYNAMIC"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETPMSDETAILS"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETCURRENTPMS"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETCURRENTPMSDEADLINE"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETPMS"))
                    {
                        // GETPMS expects at least three tables. Table 0 holds the goal rows, table
                        // 1 the rights rows, and table 2 a row whose first entry is passed to
                        // CheckApplicability.
                        DataSet ds = objDao.SelectDataSet(Hash, out this.ExcMessage);
                        // The applicability check runs on the rights table before the default and
                        // match rows are chosen below.
                        EasyPay.Core.UtilityRights.CheckApplicability(ds.Tables[1], ds.Tables[2].Rows[0]);
                        DataRow[] foundRows;
                        // This filter keeps rows where IsDefaultRight is true or false. Rows with
                        // a null IsDefaultRight match neither comparison and are left out.
                        foundRows = ds.Tables[1].Select("IsDefaultRight = true or IsDefaultRight =false");
                        DataRow drMatch = null;
                        DataRow drDefault = null;
                        // Keeps the first default row and the first non-default row in filter
                        // order. Later rows of either kind are ignored.
                        for (int p = 0;p < foundRows.Length;p++)
                        {
                            if (ValueConverter.Bool(foundRows[p]["IsDefaultRight"]) && (drDefault == null))
                            {
                                drDefault = foundRows[p];
                            }
                            if (!ValueConverter.Bool(foundRows[p]["IsDefaultRight"]) && (drMatch == null))
                            {
                                drMatch = foundRows[p];
                            }
                        }

                        // Adds to the goal table any rights column it lacks, with the same data
                        // type, so rights values can be copied across without type loss.
                        for (int i = 0;i < ds.Tables[1].Columns.Count;i++)
                        {
                            if (!ds.Tables[0].Columns.Contains(ds.Tables[1].Columns[i].ColumnName))
                            {
                                ds.Tables[0].Columns.Add(ds.Tables[1].Columns[i].ColumnName, ds.Tables[1].Columns[i].DataType);
                            }
                        }
                        // For each goal row, IsRightOnly picks the source. A value of 0 takes the
                        // default rights row, and a value above 0 takes the matching row. For
                        // example, IsRightOnly 2 with no non-default row found falls to the fixed
                        // values, as does a negative value.
                        for (int i = 0;i < ds.Tables[0].Rows.Count;i++)
                        {

                            for (int col = 0;col < ds.Tables[1].Columns.Count;col++)
                            {
                                // The choice is re-evaluated for every column. A row therefore
                                // always takes all its rights columns from one source.
                                if (ValueConverter.Int(ds.Tables[0].Rows[i]["IsRightOnly"]) == 0 && drDefault != null)
                                {
                                    ds.Tables[0].Rows[i][ds.Tables[1].Columns[col].ColumnName] = drDefault[ds.Tables[1].Columns[col].ColumnName];
                                }
                                else if (ValueConverter.Int(ds.Tables[0].Rows[i]["IsRightOnly"]) > 0 && drMatch != null)
                                {
                                    ds.Tables[0].Rows[i][ds.Tables[1].Columns[col].ColumnName] = drMatch[ds.Tables[1].Columns[col].ColumnName];
                                }
                                else
                                {
                                    // The fallback writes the same fixed limits and true flags on
                                    // each column pass. It names its columns directly, so those
                                    // columns must exist in the goal table or the rights table.
                                    ds.Tables[0].Rows[i]["MinProRatePercentPermitted"] = 0;
                                    ds.Tables[0].Rows[i]["MaxProRatedPercntPermitted"] = 1000;
                                    ds.Tables[0].Rows[i]["MinAnivProRatePercntPermitted"] = -1000;
                                    ds.Tables[0].Rows[i]["MaxAnivProRatedPercntPermitted"] = 1000;
                                    ds.Tables[0].Rows[i]["IsProratingGoals"] = true;
                                    ds.Tables[0].Rows[i]["IsYear"] = true;
                                    ds.Tables[0].Rows[i]["IsVersion"] = true;
                                    ds.Tables[0].Rows[i]["IsProRateShares"] = true;
                                    ds.Tables[0].Rows[i]["IsProRateAniv"] = true;
                                    // This column name comes from a StringTable lookup, like the
                                    // other resolved names in this class.
                                    ds.Tables[0].Rows[i][StringTable.ResolveString(146668723)] = true;
                                }
                            }
                        }
                        // The merged DataSet, not a single table, becomes DataSource. Table 0 now
                        // carries the rights columns.
                        DataSource = ds;
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETOLDYEAR"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETGOALDETAILSPID"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETPMSDETAILSAPPREJ"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETPMSHISTORYDETAILS"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "BONUSCHANGE"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETYEARLYPMSDETAILSGROUP"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETARCHGOALSHEET_DETAIL"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETEXCELEXPORT"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETMANAGERREPORT"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETMANAGERREPORTSELECTED"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETMANAGERDELAIEDREPORT"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETHRNEUTRALMECHANISM"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "GETSIGNING"))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == StringTable.ResolveString(144032913)))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == StringTable.ResolveString(144032716)))
                    {
                        this.DataSource = objDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // This shared check overrides the Success set by any branch above. It applies
                    // whenever a DAO call left a non-empty ExcMessage.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "FailuretoProcessyourRequest";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (((ValueConverter.Str(Hash["Task"]) == "Administration") && (ValueConverter.Str(Hash["TripType"]) == "RETRIEVE")))
                {
                    // Uses the NHibernate session bound to the current HTTP request. The course is
                    // loaded by CoursePid into a new instance.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblCourse course = new TblCourse();
                    try
                    {
                        session.Load(course, ValueConverter.Int(Hash["CoursePid"]));
                        this.DataSource = course;
                        // Evicting detaches the loaded course from the session. Later changes made
                        // to it through DataSource are then not tracked or flushed by that
                        // session.
                        session.Evict(course);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        this.Message = "FailuretoProcessyourRequest";
                        // Joins the exception message and any inner exception message with
                        // AppManager.NewLine. If there is no inner exception, only the outer
                        // message is kept, followed by the line break.
                        this.ExcMessage = ((exc.Message
                                    + (AppManager.NewLine
                                    + (exc.InnerException != null ? exc.InnerException.Message : string.Empty))));
                        this.ResultType = Enums.Result.Error;
                    }
                }


            }
        }
        /// <summary>
        /// Each recognised TripType sets Message and ResultType and returns straight away. A
        /// request with another TripType or Task leaves the result untouched.
        /// </summary>
        void IModel.Delete(object entity)
        {
            if ((entity is System.Collections.Specialized.HybridDictionary))
            {
                Hash = (System.Collections.Specialized.HybridDictionary)entity;
                if ((ValueConverter.Str(Hash["Task"]) == "Administration.EasyPayMaster"))
                {
                    IDao objDao = (IDao)ObjectFactory.CreateObject(AppConstants.IDao_Transaction_PMS_DefaultGoalSheet_Option);
                    if ((ValueConverter.Str(Hash["TripType"]) == "DELETE"))
                    {
                        // The delete runs only when CheckRecordExist returns false. When it
                        // returns true, no delete happens and the outcome depends only on the
                        // ExcMessage that check left.
                        if (!objDao.CheckRecordExist(Hash, out this.ExcMessage))
                        { this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage); }

                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELETENEUTRAL"))
                    {
                        // A neutral delete is carried out as an update, after the workflow helper
                        // has reshaped Hash. TripType is then set back so the DAO sees
                        // "DELETENEUTRAL".
                        Hash = WorkflowRecords.PMSUpdateWF(Hash);

                        Hash["TripType"] = "DELETENEUTRAL";

                        this.DataSource = objDao.UpdateData(Hash, out this.ExcMessage);

                        if ((ExcMessage == string.Empty))
                        {
                            // Templates get their own success text. Every other neutral delete
                            // reports the generic deleted message.
                            if (ValueConverter.Str(Hash["PMSOrTemplate"]) == "TEMPLATE")
                            { Message = "Template Deleted Successfully"; }
                            else
                            { Message = "RecordDeletedSuccessfully"; }
                            
                            ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELALLPMS"))
                    {
                        // Deleting all goal records also goes through the workflow helper and
                        // UpdateData, not DeleteData. TripType is restored after the helper
                        // returns.
                        Hash = WorkflowRecords.PMSUpdateWF(Hash);

                        Hash["TripType"] = "DELALLPMS";

                        this.DataSource = objDao.UpdateData(Hash, out this.ExcMessage);

                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "SAVEGRADES"))
                    {
                        // Grades for a year are deleted only when no dependent record exists. When
                        // one does exist, the request ends as an Alert asking for the associate
                        // years to be updated first.
                        if (!objDao.CheckRecordExist(Hash, out this.ExcMessage))
                        {
                            this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                            if ((ExcMessage == string.Empty))
                            {
                                this.Message = "RecordDeletedSuccessfully";
                                this.ResultType = Enums.Result.Success;
                                // The audit records the grade year with an explicit Delete mode.
                                // It is written only after a successful delete.
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["GradeYear"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Goalsheet_Allocation);
                                return;
                            }
                            else
                            {
                                this.Message = "FailuretoProcessyourRequest";
                                this.ResultType = Enums.Result.Error;
                                return;
                            }
                        }
                        else
                        {
                            this.Message = "UnabletodeletethePMSYear.PleaseupdatetheassociateonPMSyearsothattheprocessfailuresareavoided.";
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELETENEUTRALALLFKEY"))
                    {
                        // The four foreign-key delete TripTypes call DeleteData directly, with no
                        // existence check or workflow step. They differ only in the TripType the
                        // DAO receives.
                        this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELETEDEFAULTFKEY"))
                    {
                        this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELETEGRADESFKEY"))
                    {
                        this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    else if ((ValueConverter.Str(Hash["TripType"]) == "DELETEGFKEY"))
                    {
                        this.DataSource = objDao.DeleteData(Hash, out this.ExcMessage);
                        if ((ExcMessage == string.Empty))
                        {
                            this.Message = "RecordDeletedSuccessfully";
                            this.ResultType = Enums.Result.Success;
                            return;
                        }
                        else
                        {
                            this.Message = "FailuretoProcessyourRequest";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the empty table that holds the goal letter data for mailing
        /// </summary>
        private DataTable NewPMSData()
        {
            // Builds the mail table that both letter-sending branches fill. Only AllocatedFlag and
            // ProcessFlag (bool) and CompanyFid (int) are typed. Every other column defaults to
            // string, so numbers assigned to them are stored as text.
            DataTable dtPMSData = new DataTable();
            dtPMSData.Columns.Add("Active");
            dtPMSData.Columns.Add("AssociateName");
            dtPMSData.Columns.Add("anivdays");
            dtPMSData.Columns.Add("Year");
            dtPMSData.Columns.Add("AllocatedFlag", typeof(bool));
            dtPMSData.Columns.Add("CompanyFid", typeof(int));
            dtPMSData.Columns.Add("AssociateCode");
            dtPMSData.Columns.Add("AssociateEmail");
            dtPMSData.Columns.Add("ReceiptTypeUM");
            dtPMSData.Columns.Add("Goalcycle");
            dtPMSData.Columns.Add("ProcessFlag", typeof(bool));
            dtPMSData.Columns.Add("WorkFlowDescription");
            dtPMSData.Columns.Add("Signings");
            dtPMSData.Columns.Add("HODtoHRBPNote");
            dtPMSData.Columns.Add("Description");
            dtPMSData.Columns.Add("ReceiptType");
            dtPMSData.Columns.Add("CompanyName");
            dtPMSData.Columns.Add("AllocatedBy");
            dtPMSData.Columns.Add("ManagerName");
            dtPMSData.Columns.Add("ManagerEmailID");
            dtPMSData.Columns.Add("SummaryofPMSPid");
            dtPMSData.Columns.Add("ManagerCode");
            dtPMSData.Columns.Add("WorkingDays");
            // This column's name is resolved from StringTable at run time.
            dtPMSData.Columns.Add(StringTable.ResolveString(143151962));
            dtPMSData.Columns.Add("HRInfo");
            return dtPMSData;
        }
    }
}
