/*
 * Saves, loads and deletes course records and several kinds of data hung off a course
 * (coordinators, reading links, trainers, skills, feedback, custom heads, qualifying courses,
 * workflow teams and letters). Each IModel entry point takes a HybridDictionary and stores it in
 * Hash. It then branches on Hash[BTN_MODE]: one branch works on an EasyPayDomain.TblCourse through
 * the current NHibernate session, and the other branch passes Hash to a DAO chosen by PROC_MODE.
 * Results never come back as return values. They go into the instance's DataSource, Message,
 * ExcMessage and ResultType, which the caller reads after the call. A non-empty ExcMessage at the
 * end of a DAO branch turns the outcome into an error.
 */
using System;
using System.IO;
using System.Data;

namespace EasyPay.Model
{
    using EasyPay.Model.DAO;
    using EasyPay.Core;
    using EasyPay.Utils;
    using NHibernate;
    using System.Collections.Specialized;

    /// <summary>
    /// Implements IModel for courses on top of ModelBase. Every public operation reads its inputs
    /// from Hash and leaves its outcome in instance members, so one instance holds the result of
    /// only the most recent call.
    /// </summary>
    public class M_Course : ModelBase, IModel
    {

        public M_Course()
        {
        }

        #region "IModel Members"

        /// <summary>
        /// Save maps to OverWrite mode, which skips the duplicate check and lets NHibernate decide
        /// between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            mfSaveData(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to the Save CRUD mode, which inserts after a duplicate check.
        /// </summary>
        void IModel.Create(object c)
        {
            mfSaveData(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update maps to the Update CRUD mode, which runs the duplicate check and then updates by
        /// CoursePid.
        /// </summary>
        void IModel.Update(object c)
        {
            mfSaveData(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblCourse from the current Hash, so Hash must already be assigned, as mfSaveData
        /// does before it calls this method. Any object that is not a TblCourse is returned
        /// untouched. blnSetKey controls whether CoursePid is overwritten from Hash["CoursePid"] or
        /// left as the caller set it.
        /// </summary>
        private object mfCopyToDomainObject(object c, bool blnSetKey)
        {
            if(c is EasyPayDomain.TblCourse)
            {
                EasyPayDomain.TblCourse objDomain = (EasyPayDomain.TblCourse) c;
                if(blnSetKey)
                    objDomain.CoursePid = ValueConverter.Int(Hash["CoursePid"]);
                // The three text fields go through ValueConverter.Str, so a missing key in Hash
                // reaches the entity as whatever Str yields for null, not as an exception.
                objDomain.Coursecode = ValueConverter.Str(Hash["Coursecode"]);
                objDomain.Coursename = ValueConverter.Str(Hash["Coursename"]);
                objDomain.Coursedetails = ValueConverter.Str(Hash["Coursedetails"]);
                // The owning company comes from the logged-in user's CompanyID rather than from
                // Hash, so callers cannot set it through the dictionary.
                objDomain.CompanyFid = Users.CompanyID;
            }
            return c;
        }

        /// <summary>
        /// Central write dispatcher shared by Save, Create and Update. enmSaveMode selects the
        /// NHibernate operation and is also passed to every audit call. Input that is not a
        /// HybridDictionary leaves every result member as it was.
        /// </summary>
        private void mfSaveData(object c, Enums.CRUDMode enmSaveMode)
        {
            if(c is HybridDictionary)
            {
                // Hash is replaced first because mfCopyToDomainObject and every DAO call below
                // read from it.
                Hash = (HybridDictionary) c;
                if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_NHIBERNATE)
                {
                    // The CRUD mode is written into Hash before CheckRecordExist so the DAO can
                    // tell an insert from an update when it looks for a clashing record.
                    Hash[ModelConstants.CRUD_MODE] = enmSaveMode;
                    IDao re = (IDao) ObjectFactory.CreateObject("INT");
                    // A fresh entity is filled with the key set, so Update and SaveOrUpdate target
                    // the CoursePid supplied in Hash.
                    EasyPayDomain.TblCourse objDomain = (EasyPayDomain.TblCourse) mfCopyToDomainObject(new EasyPayDomain.TblCourse(), true);
                    ISession Session = NHibernateHttpModule.CurrentSession;
                    ITransaction Trans = null;
                    try
                    {
                        Trans = Session.BeginTransaction();
                        if(enmSaveMode == Enums.CRUDMode.Save || enmSaveMode == Enums.CRUDMode.Update)
                        {
                            // For Save and Update, an existing match from the DAO stops the
                            // operation with an Alert and returns before any Session write.
                            // OverWrite skips this check.
                            if(re.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = "Course name already exists!";
                                this.ExcMessage = "Course name already exists!";
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }

                        }
                        // With mode Save the entity is inserted. With mode Update it is updated by
                        // its CoursePid. With mode OverWrite, SaveOrUpdate decides from the
                        // entity's identifier.
                        if(enmSaveMode == Enums.CRUDMode.Save)
                            Session.Save(objDomain);
                        else if(enmSaveMode == Enums.CRUDMode.Update)
                            Session.Update(objDomain, objDomain.CoursePid);
                        else if(enmSaveMode == Enums.CRUDMode.OverWrite)
                            Session.SaveOrUpdate(objDomain);
                        Trans.Commit();
                        // Only Save reports "Saved successfully". Update and OverWrite both report
                        // "Update successfully".
                        this.Message = (enmSaveMode == Enums.CRUDMode.Save) ? "Saved successfully" : "Update successfully";
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch(Exception ex)
                    {
                        Trans.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = "Error occured while processing request ";
                        // ExcMessage joins the exception text and, when present, the inner
                        // exception text with AppManager.NewLine. For example, "could not insert"
                        // plus an inner "timeout" gives those two texts on separate lines.
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                    // Returning here means a request marked for NHibernate never reaches the
                    // stored-procedure branch below, even if PROC_MODE is also set.
                    return;
                }
                // Stored-procedure branch. Exactly one PROC_MODE block runs, and each block leaves
                // the DAO result in DataSource. An unmatched PROC_MODE changes nothing except Hash
                // before the closing ExcMessage check.
                if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_DIRECT_SP)
                {
                    // lint is reused as the loop index for the qualifying-course audit and as the
                    // insert result in the workflow blocks.
                    int lint;
                    IDao re = (IDao) ObjectFactory.CreateObject("INT");
                    #region "Manage Training Courses"
                    if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_M_I)
                    {
                        // The insert returns the new key, or -99, which this code treats as a
                        // duplicate course name.
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        // For example, a result of -99 gives an Error with the duplicate message
                        // and no audit. A result of 57 gives Success and an audit row keyed "57".
                        if(ValueConverter.Int(DataSource) == -99)
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Course name already exists!";
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = "Saved successfully";

                            // The audit entry is keyed on the key the DAO returned (DataSource),
                            // since Hash holds no key for a new course.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["Coursecode"]), "Course Saved for Course ID " + ValueConverter.Str(Hash["Coursename"]), ValueConverter.Str(Hash["USER_PID"]), enmSaveMode, AuditController.AuditTypes.Training_Courses);
                        }
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_M_U)
                    {
                        // ResultType is set to Success before the error check. The common
                        // ExcMessage check at the end of this branch downgrades it to Error if the
                        // DAO reported a failure.
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Course update process completed";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                        {
                            // The audit for an update is keyed on the CoursePid already in Hash,
                            // and only runs when the DAO returned no error text.
                            AuditController.WriteAudit(ValueConverter.Str(Hash["CoursePid"]), ValueConverter.Str(Hash["Coursecode"]), "Course Saved for Course ID " + ValueConverter.Str(Hash["Coursename"]), ValueConverter.Str(Hash["USER_PID"]), enmSaveMode, AuditController.AuditTypes.Training_Courses);
                        }
                    }
                    #endregion
                    #region "Manage multiple Coordinators"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MCO_I)
                    {
                        // Coordinator inserts and updates write no audit entry.
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Coordinator Saved successfully";
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MCO_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Coordinator Saved successfully";

                    }
                    #endregion
                    #region "Manage Reading Links"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MRL_I)
                    {
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Reading Links Saved successfully";
                        // Reading-link inserts are audited against the key the DAO returned. The
                        // link text and ACTIVITY_PID go into the audit's descriptive arguments,
                        // and CoursePid goes into its fourth argument.
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["READ_LINK"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Reading_Links);
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MRL_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Reading Links update successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["LINK_PID"]), ValueConverter.Str(Hash["READ_LINK"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Reading_Links);
                    }
                    #endregion
                    #region "Course Trainers and Coordinators - Multiple"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_T_I)
                    {
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Trainer and coordinator saved!";
                        // An audit runs only when the insert succeeded with a positive key.
                        // Hash["Description"] equal to "TMP" switches the audit type to
                        // Program_Trainers_And_Coordinators. Any other value uses
                        // Trainers_And_Coordinators.
                        if(string.IsNullOrEmpty(this.ExcMessage) && ValueConverter.Int(DataSource) > 0 && ValueConverter.Str(Hash["Description"]) != "TMP")
                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["TRAINER_NAME"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Trainers_And_Coordinators);
                        else if(string.IsNullOrEmpty(this.ExcMessage) && ValueConverter.Int(DataSource) > 0 && ValueConverter.Str(Hash["Description"]) == "TMP")
                            AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["TRAINER_NAME"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Program_Trainers_And_Coordinators);
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_T_U)
                    {
                        // Trainer updates are not audited.
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Trainer and coordinator update successfully";
                    }
                    #endregion
                    #region "Course Prequeistic Skills"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_QS_I)
                    {
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Skills saved successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["CoursePid"]), "TMP", ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Qualifying_Skills);


                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_QS_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Skills update successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["LINK_PID"]), "TMP SKILL - " + ValueConverter.Str(Hash["TRAINER_NAME"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Trainers_And_Coordinators);

                    }
                    #endregion
                    #region "Course Feedback"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_F_I)
                    {
                        // Both feedback modes call UpdateData, including the one named as an
                        // insert. Only this one writes an audit entry.
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Feedback Updated successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["LINK_PID"]), ValueConverter.Str(Hash["FBACK_DESC"]), ValueConverter.Str(Hash["ACTIVITY_PID"]), ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Feedback);

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_F_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Feedback Updated successfully";
                    }
                    #endregion
                    #region "Course Custom Head"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_CH_I)
                    {
                        // Custom-head inserts and updates write no audit entry.
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Courses custom information added successfully";
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_CH_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Courses custom information updated successfully";
                    }
                    #endregion
                    #region "Course Configuration"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.COURSE_CONFIG_I)
                    {
                        // Course configuration has a single mode and it goes through UpdateData.
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Course configuration successfully";
                    }
                    #endregion
                    #region "Manage Qualifying Courses"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MQC_I)
                    {
                        // Inserting qualifying courses stores the links first. The names are then
                        // read back so that one audit entry can be written per linked course.
                        this.DataSource = re.InsertData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Qualifying Course Saved successfully.";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                        {
                            // SelectData reuses the same Hash and overwrites ExcMessage, so a
                            // failed read-back also ends up as an Error at the closing check.
                            DataTable dTableData = re.SelectData(Hash, out this.ExcMessage);
                            // Rows are paired with COURSE_LIST entries by position, so the query
                            // must return no more rows than the list has entries. For example,
                            // with COURSE_LIST "4,9" and two rows, row 0 is audited with
                            // "COURSE_PID=4" and row 1 with "COURSE_PID=9".
                            string[] arrCourseList = ValueConverter.Str(Hash["COURSE_LIST"]).Split(',');
                            for(lint = 0; lint < dTableData.Rows.Count; lint++)
                            {
                                DataRow ldrw = dTableData.Rows[lint];
                                // LINK_MODE 0 labels the entry as saved. Any other value labels it
                                // as updated.
                                if(ValueConverter.Int(Hash["LINK_MODE"]) == 0)
                                    AuditController.WriteAuditWithFromCondn(ValueConverter.Str(ldrw["COURSE_NAME"]), "Qualifying Course Saved", "Qualifying Course Saved", ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Qualifying_Courses, string.Empty, ("COURSE_PID=" + ValueConverter.Int(arrCourseList[lint])));
                                else

                                    AuditController.WriteAuditWithFromCondn(ValueConverter.Str(ldrw["COURSE_NAME"]), "Qualifying Course Updated", "Qualifying Course Saved", ValueConverter.Str(Hash["CoursePid"]), enmSaveMode, AuditController.AuditTypes.Qualifying_Courses, string.Empty, ("COURSE_PID=" + ValueConverter.Int(arrCourseList[lint])));
                            }
                        }

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MQC_U)
                    {
                        this.DataSource = re.UpdateData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Qualifying Course Saved successfully.";
                    }
                    #endregion
                    #region "Manage Workflow Configuration"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.WF_NOM_LIST_I ||
                        ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.WF_TR_LIST_I ||
                        ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.WF_NOM_LIST_I_EMP)
                    {
                        // The workflow helper returns a new dictionary that replaces Hash. Every
                        // later read in this block, including EXIST, MESSAGE and the email flags,
                        // comes from that returned dictionary.
                        Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        // EXIST equal to 1 means the team clashes with an existing one. The result
                        // is an Alert, and nothing is inserted.
                        if(ValueConverter.Int(Hash["EXIST"]) == 1)
                        {

                            // For the course module, MESSAGE is used even when the key is absent.
                            // Other modules use MESSAGE only if the key is present, and otherwise
                            // a fixed text.
                            if(ValueConverter.Str(Hash["MODULE_NAME"]) == ModelConstants.MODE_COURSE)
                                this.Message = ValueConverter.Str(Hash["MESSAGE"]);
                            else if(Hash.Contains("MESSAGE"))
                                this.Message = ValueConverter.Str(Hash["MESSAGE"]);
                            else
                                this.Message = "Workflow team already exists";
                            this.ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            lint = 0;
                            // PROC_MODE is forced to WF_NOM_LIST_I, so all three accepted modes,
                            // WF_TR_LIST_I and WF_NOM_LIST_I_EMP included, insert through the same
                            // DAO mode.
                            Hash[ModelConstants.PROC_MODE] = ModelConstants.WF_NOM_LIST_I;
                            lint = re.InsertData(Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;

                            // An email is sent only when the insert returned a positive count and
                            // both IS_SEND_EMAIL and IS_EMAIL_CREATION convert to true. If the
                            // email step does not run, Message is not assigned in this block.
                            if(lint > 0 == true && ValueConverter.Bool(Hash["IS_SEND_EMAIL"]) && ValueConverter.Bool(Hash["IS_EMAIL_CREATION"]))
                            {
                                Hash["CUSTOM_MESSAGE"] = "Training team";
                                // The out argument writes straight into this.ExcMessage. After a
                                // failed send it is non-empty, so the closing check replaces the
                                // "Email Error:" Message with EXCEPTION_IN_DAO.
                                bool _IS_EMAIL_SENT = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if(_IS_EMAIL_SENT == false)
                                {
                                    this.Message = "Email Error:" + ExcMessage;
                                    this.ExcMessage = "Email Error:" + ExcMessage;
                                    this.ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    this.Message = "Saved successfully";
                                    this.ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.WF_PART_LIST_I)
                    {
                        // Participant lists use a different DAO from the rest of this method, and
                        // this replaces re for the remainder of the branch.
                        re = (IDao) ObjectFactory.CreateObject("WFLW");
                        // Only this check lowercases MODULE_NAME before comparing. An employee
                        // module is routed to the employee workflow helper, and every other module
                        // goes to the general one.
                        if(ValueConverter.Str(Hash["MODULE_NAME"]).ToLower() == ModelConstants.MODE_EMPLOYEE)
                        {
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        if(ValueConverter.Int(Hash["EXIST"]) == 1)
                        {

                            if(ValueConverter.Str(Hash["MODULE_NAME"]) == ModelConstants.MODE_COURSE)
                                this.Message = ValueConverter.Str(Hash["MESSAGE"]);
                            else if(Hash.Contains("MESSAGE"))
                                this.Message = ValueConverter.Str(Hash["MESSAGE"]);
                            else
                                this.Message = "Workflow team already exists!";
                            this.ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            lint = 0;
                            // Re-asserting PROC_MODE matters because the workflow helper returned
                            // a new dictionary whose PROC_MODE is not read back here.
                            Hash[ModelConstants.PROC_MODE] = ModelConstants.WF_PART_LIST_I;
                            lint = re.InsertData(Hash, out this.ExcMessage);

                            this.ResultType = Enums.Result.Success;

                            if(lint > 0 == true && ValueConverter.Bool(Hash["IS_SEND_EMAIL"]) && ValueConverter.Bool(Hash["IS_EMAIL_CREATION"]))
                            {
                                Hash["CUSTOM_MESSAGE"] = "Participant";
                                bool _IS_EMAIL_SENT = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                if(_IS_EMAIL_SENT == false)
                                {
                                    this.Message = "Email error:" + ExcMessage;
                                    this.ExcMessage = "Email error:" + ExcMessage;
                                    this.ResultType = Enums.Result.Error;
                                }
                                else
                                {
                                    this.Message = "Saved successfully";
                                    this.ResultType = Enums.Result.Success;
                                }
                            }
                        }
                    }
                    #endregion
                    #region "Configurable Report"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.CONFIG_REPORT_S)
                    {
                        // SELECTED_PID is blanked before the DAO call. Afterwards it is replaced
                        // with the <LETTERS> status XML from mfGetLetter, which callers read from
                        // Hash.
                        Hash["SELECTED_PID"] = string.Empty;
                        IDao ur = (IDao) ObjectFactory.CreateObject("TVW_FUN");
                        // The returned DataSet must carry at least three tables: recipients,
                        // sender and mail settings. mfGetLetter reads them by index.
                        this.DataSource = ur.SelectDataSet(this.Hash, out this.ExcMessage);
                        if(string.IsNullOrEmpty(this.ExcMessage))
                        {

                            DataSet dcSet = (DataSet) DataSource;
                            // Letters are generated only when the data read reported no error.
                            Hash["SELECTED_PID"] = mfGetLetter(Hash, dcSet);
                        }
                        this.ResultType = Enums.Result.Success;
                    }
                    #endregion
                    // Shared tail for every DAO block. Any DAO error text overrides the block's
                    // own Message and ResultType with a generic Error.
                    if(!string.IsNullOrEmpty(this.ExcMessage))
                    {
                        this.Message = ModelConstants.EXCEPTION_IN_DAO;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Read dispatcher. In the stored-procedure branch, PROC_MODE picks the DAO read, and
        /// DataSource receives either a DataTable (SelectData) or a DataSet (SelectDataSet)
        /// depending on the mode. Input that is not a HybridDictionary, or an unmatched mode,
        /// leaves DataSource and ResultType as they were.
        /// </summary>
        void IModel.Load(object c)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary) c;
                if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_DIRECT_SP)
                {
                    IDao re = (IDao) ObjectFactory.CreateObject("INT");
                    if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_C_S)
                    {
                        // Course details load as a DataSet, unlike most modes below, which return
                        // a single table.
                        this.DataSource = re.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_CR_S | ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_CR_S_F)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_DR_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_RR_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_NR1_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_NR2_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_NR3_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_TR_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_CO_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_FB_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_QS_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_BENEFITS_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_FOLLOWUP_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_PHYS_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_INJURY_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_INSTRUCT_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.WF_OPTION_SELECT)
                    {
                        // This mode reads through WorkflowRecords by APP_PID rather than through
                        // the DAO. ExcMessage is not reset here, so the closing check sees
                        // whatever value the instance already holds.
                        this.DataSource = WorkflowRecords.NominationDetails(ValueConverter.Int(Hash["APP_PID"]));
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_CUST_S || ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_STATUS_S || ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_TYPE_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_INC_S || ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_SECT_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_INV_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_RMDIRECTCASHLESSO_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_GROUP_S)
                    {
                        this.DataSource = re.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_DOSAGE_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_CUST_REMARKS_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_EMPPOOL_S)
                    {
                        this.DataSource = re.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_EMPLOYEES_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_PARTICIPANTS_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_CUSTOM_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_PARTIC_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_ATTACH_S)
                    {
                        this.DataSource = re.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_INVTYPE_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_GROUP_RMDIRECTCASHLESSOP_S)
                    {
                        this.DataSource = re.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.F_COURSE_POLICY_S)
                    {
                        this.DataSource = re.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Any DAO error text turns the result into an Error with the generic message,
                    // whatever the branch set before.
                    if(!string.IsNullOrEmpty(this.ExcMessage))
                    {
                        this.Message = ModelConstants.EXCEPTION_IN_DAO;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_NHIBERNATE && ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_C_S)
                {
                    ISession Session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblCourse objDomain = new EasyPayDomain.TblCourse();
                    try
                    {
                        // Load fills the given instance with the row for CoursePid.
                        Session.Load(objDomain, ValueConverter.Int(Hash["CoursePid"]));
                        this.DataSource = objDomain;
                        // Evicting detaches the entity, so later changes the caller makes to
                        // DataSource are not tracked or flushed by this session.
                        Session.Evict(objDomain);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch(Exception ex)
                    {
                        this.Message = ModelConstants.EXCEPTION_IN_DAO;
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete dispatcher. The NHibernate branch removes a course by CoursePid inside a
        /// transaction. The stored-procedure branch picks a DAO delete by PROC_MODE, and some of
        /// its modes first check for dependent data.
        /// </summary>
        void IModel.Delete(object c)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary) c;
                if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_NHIBERNATE)
                {
                    ISession Session = NHibernateHttpModule.CurrentSession;
                    ITransaction Trans = null;
                    try
                    {
                        Trans = Session.BeginTransaction();
                        // The HQL text is built from ValueConverter.Int, so only a number reaches
                        // the query. Every TblCourse matching that CoursePid is deleted.
                        Session.Delete("FROM EasyPayDomain.TblCourse WHERE CoursePid = " + ValueConverter.Int(Hash["CoursePid"]));
                        Trans.Commit();
                        this.Message = "Deleted Successfully";
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch(Exception ex)
                    {
                        // On any failure the transaction is rolled back and the exception text,
                        // plus any inner text, is returned through ExcMessage.
                        Trans.Rollback();
                        this.Message = ModelConstants.EXCEPTION_IN_DAO;
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                    return;
                }
                if(ValueConverter.Str(Hash[ModelConstants.BTN_MODE]) == ModelConstants.MODE_CALL_DIRECT_SP)
                {
                    IDao re = (IDao) ObjectFactory.CreateObject("INT");
                    #region "Manage Training Courses"
                    if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_M_D)
                    {
                        // For this mode, a true result from CheckRecordExist means dependent data
                        // exists. The delete runs only when it returns false; otherwise the result
                        // is an Alert and nothing is removed.
                        if(!re.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                            this.Message = "Deleted Successfully";
                            if(string.IsNullOrEmpty(this.ExcMessage))
                                AuditController.WriteAudit(ValueConverter.Str(Hash["CoursePid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Training_Courses);
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Alert;
                            this.Message = "Can't delete! Data exists for selected course!";
                        }
                    }
                    #endregion
                    #region "Manage multiple Coordinators"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MCO_D)
                    {
                        this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Deleted Successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["LINK_PID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Trainers_And_Coordinators);
                    }
                    #endregion
                    #region "Course Trainers and Coordinators - Multiple"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_T_D)
                    {
                        // Trainer deletes are not audited.
                        this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Deleted Successfully";
                    }
                    #endregion
                    #region "Course Prequeistic Skills"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_QS_D)
                    {
                        this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Deleted Successfully";
                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["SKILL_PID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Qualifying_Courses);

                    }
                    #endregion
                    #region "Course Reading Links"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MRL_D)
                    {
                        this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = "Deleted Successfully";

                        if(string.IsNullOrEmpty(this.ExcMessage))
                            AuditController.WriteAudit(ValueConverter.Str(Hash["LINK_PID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Reading_Links);
                    }
                    #endregion
                    #region "Course Qualifying Courses"
                    else if(ValueConverter.Str(Hash[ModelConstants.PROC_MODE]) == ModelConstants.S_MQC_D)
                    {
                        // A qualifying course is deleted only when CheckRecordExist reports no
                        // blocking record. Otherwise the result is an Alert.
                        if(!re.CheckRecordExist(Hash, out this.ExcMessage))
                        {
                            this.DataSource = re.DeleteData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                            this.Message = "Qualifying Course deleted successfully";
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Alert;
                            this.Message = "Qualifying Course exists for selected course, It cannot deleted!";
                        }
                    }
                    #endregion
                    // Same closing rule as the other dispatchers: DAO error text forces a generic
                    // Error.
                    if(!string.IsNullOrEmpty(this.ExcMessage))
                    {
                        this.Message = ModelConstants.EXCEPTION_IN_DAO;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region "Letters"
        /// <summary>
        /// Builds a PDF letter for each selected recipient and emails it. It returns status XML of
        /// the form &lt;LETTERS&gt;&lt;LETTER PID=name STATUS=.../&gt;...&lt;/LETTERS&gt;, which
        /// mfSaveData stores back into Hash. Table 0 of lDataSet holds recipients, table 1 the
        /// sender and table 2 the mail server settings.
        /// </summary>
        private string mfGetLetter(HybridDictionary hTable1, System.Data.DataSet lDataSet)
        {
            System.Text.StringBuilder strNoMng = new System.Text.StringBuilder();
            System.Text.StringBuilder strNoSuc = new System.Text.StringBuilder();
            System.Data.DataTable lDataTable = lDataSet.Tables[0];
            System.Data.DataTable lDataSender = lDataSet.Tables[1];
            System.Data.DataTable lDataFrom = lDataSet.Tables[2];
            // Keys are comma-separated. For example, "15,22" with RECIPIENT_PID 3 gives two
            // passes, filtered on EMP_PID=15 and then EMP_PID=22.
            string[] strKeys = ValueConverter.Str(hTable1[ModelConstants.SELECTED_PID]).Split(',');
            strNoMng.Append("<LETTERS>");
            EasyPay.Core.LetterConstants objLetterCons = new EasyPay.Core.LetterConstants();
            if(strKeys != null)
            {
                // The settings table must have at least one row, because row 0 is read before any
                // key is examined.
                DataRow dRow = lDataFrom.Rows[0];
                string strSenderName = string.Empty;
                string strSenderId = string.Empty;
                string strRecCellNo = string.Empty;
                // Without a sender row, the sender name and id stay empty and the letter text is
                // built from empty inputs.
                if(lDataSender.Rows.Count > 0)
                {
                    strSenderName = ValueConverter.Str(lDataSender.Rows[0]["ADM_USER_NAME"]);
                    strSenderId = ValueConverter.Str(lDataSender.Rows[0]["ADM_USER_EMAIL"]);
                }
                string strCcMail = string.Empty;
                string strBccMail = string.Empty;
                int lintNomPid = ValueConverter.Int(hTable1["RECIPIENT_PID"]);
                int lintDataRows = 0;
                for(lintDataRows = 0; lintDataRows < strKeys.Length; lintDataRows++)
                {
                    int lint_Pid = ValueConverter.Int(strKeys[lintDataRows]);
                    // Keys that convert to zero or less, and any call whose RECIPIENT_PID converts
                    // to zero or less, produce no LETTER element at all.
                    if(lint_Pid > 0 && lintNomPid > 0)
                    {
                        // Filtering DefaultView changes the recipient table's view, so the first
                        // view row below is the matching employee, if there is one.
                        lDataTable.DefaultView.RowFilter = "EMP_PID=" + lint_Pid;
                        string _strNRProfile = string.Empty;
                        strRecCellNo = string.Empty;
                        if(lDataTable.DefaultView.Count > 0)
                        {
                            // The name is built as TITLE. FIRST MIDDLE LAST. An empty middle name
                            // leaves a double space, for example "Mr. A  B".
                            _strNRProfile = ValueConverter.Str(lDataTable.DefaultView[0]["TITLE"]) + ". " + ValueConverter.Str(lDataTable.DefaultView[0]["FIRST_NAME"]) + " " + ValueConverter.Str(lDataTable.DefaultView[0]["MIDDLE_NAME"]) + " " + ValueConverter.Str(lDataTable.DefaultView[0]["LAST_NAME"]);
                            // MOBILE_NO is used unless it is blank, in which case CELL_NO is used.
                            // An empty result skips the PDF and email for this recipient.
                            strRecCellNo = ValueConverter.IsBlank(lDataTable.DefaultView[0]["MOBILE_NO"]) ? ValueConverter.Str(lDataTable.DefaultView[0]["CELL_NO"]) : ValueConverter.Str(lDataTable.DefaultView[0]["MOBILE_NO"]);

                        }
                        HybridDictionary hTable = new HybridDictionary();
                        hTable[ModelConstants.PROC_MODE] = "LETTER_DETAILS_S";
                        hTable["EMP_PID"] = lint_Pid;
                        hTable["RECIPIENT_PID"] = lintNomPid;
                        hTable[ModelConstants.BTN_MODE] = ModelConstants.MODE_CALL_DIRECT_SP;
                        // FillSMSDataset loads the letter data for this employee and recipient,
                        // and the ReplaceLetterVariables calls below work from it.
                        objLetterCons.FillSMSDataset(hTable);

                        // Only recipients with a contact number get a PDF, an email and a record
                        // in strNoSuc. The rest get a LETTER element with the name only.
                        if(strRecCellNo.Length > 0)
                        {
                            string errMsg = string.Empty;
                            // The body is built from the sender name and the subject from the
                            // sender id, both passed through the letter template with 0 as the
                            // second argument.
                            string strEmailBody = objLetterCons.ReplaceLetterVariables(strSenderName, 0);
                            string strSubject = objLetterCons.ReplaceLetterVariables(strSenderId, 0);
                            bool strT = true;

                            #region "PDF"
                            string strContent = strEmailBody;
                            EasyPay.Utils.HtmlToPdfBuilder lHtmlToPdfBuilder = new EasyPay.Utils.HtmlToPdfBuilder(iTextSharp.text.PageSize.LETTER);
                            // Content containing the PDF_PAGE_BREAK marker is split on it, with
                            // each piece on its own page. For example, "A<marker>B" gives two
                            // pages. Content without the marker becomes one page.
                            if(strContent.Contains(ModelConstants.PDF_PAGE_BREAK))
                            {
                                string[] _HtmlContent = { ModelConstants.PDF_PAGE_BREAK };
                                string[] strHtmlContent = strContent.Split(_HtmlContent, StringSplitOptions.None);
                                for(int lint1 = 0; lint1 < strHtmlContent.Length; lint1++)
                                {
                                    EasyPay.Utils.HtmlPdfPage pdfPage = lHtmlToPdfBuilder.AddPage();
                                    pdfPage.AppendHtml(strHtmlContent[lint1]);

                                }
                            }
                            else
                            {

                                EasyPay.Utils.HtmlPdfPage pdfPage = lHtmlToPdfBuilder.AddPage();
                                pdfPage.AppendHtml(strContent);

                            }
                            byte[] pdfBuf = lHtmlToPdfBuilder.RenderPdf();
                            // write the PDF content to a local file.
                            string _strFileName = Path.GetFileName(_strNRProfile.Replace(" ", string.Empty) + "_" + ValueConverter.Str(hTable1["LINK_PID"]).Replace(" ", string.Empty) + ModelConstants.PDF_EXT);

                            // The path is resolved through HttpContext.Current, so this only works
                            // inside a web request.
                            String strFileName = ValueConverter.Str(System.Web.HttpContext.Current.Server.MapPath(ModelConstants.PDF_PATH)) + @"\" + _strFileName;

                            // An earlier PDF with the same name is removed before the new bytes
                            // are written.
                            if(File.Exists(strFileName))
                            {
                                File.Delete(strFileName);
                            }
                            File.WriteAllBytes(strFileName, pdfBuf);
                            string[] strAttachment = { strFileName };
                            #endregion

                            // The emailed body is replaced with a short cover note, and the letter
                            // itself travels only as the attachment.
                            strEmailBody = "Dear " + _strNRProfile + ",<br/><br/>Please find your letter attached.";

                            DispatchEmail objDmntEmail = new DispatchEmail();

                            // All mail server settings come from row 0 of the settings table, so
                            // every letter in a run uses one configuration.
                            objDmntEmail.SMTPServer = ValueConverter.Str(dRow["SMTP_SERVER"]);
                            objDmntEmail.EmailID = ValueConverter.Str(dRow["EMAIL"]);
                            objDmntEmail.LoginUserId = ValueConverter.Str(dRow["USERID"]);
                            objDmntEmail.LoginPassword = ValueConverter.Str(dRow["PASSWORD"]);
                            objDmntEmail.IsSSL = ValueConverter.Bool(dRow["ISSSL"]);
                            objDmntEmail.PortNo = ValueConverter.Int(dRow["PORT"]);
                            objDmntEmail.Server_Type = ValueConverter.Str(dRow["SERVER_TYPE"]);
                            objDmntEmail.exchangeserverurl = ValueConverter.Str(dRow["Exchange_Server_Url"]);
                            objDmntEmail.Exchange_Server_Type = ValueConverter.Str(dRow["Exchange_Server_Type"]);
                            objDmntEmail.auto_discovery = ValueConverter.Bool(dRow["AUTO_DISCOVERY"]);
                            objDmntEmail.EmailConfigID = ValueConverter.Int(dRow["EMAILCONFIG_PID"]);

                            string strReMail_1 = ValueConverter.Str(dRow["EMAIL"]);
                            try
                            {
                                // Exceptions from SendMail are caught, so one failed recipient
                                // does not stop the loop. The failure text becomes that
                                // recipient's STATUS.
                                strT = objDmntEmail.SendMail(strRecCellNo, strReMail_1, strCcMail, strBccMail, strSubject, strEmailBody, true, strAttachment, out errMsg);
                            }
                            catch(Exception ex)
                            {
                                strT = false;
                                errMsg = ex.Message;
                            }
                            // STATUS is "Completed" on success, and otherwise the error text from
                            // the send.
                            strNoMng.Append("<LETTER PID=\"" + _strNRProfile + "\" STATUS=\"" + (strT == true ? "Completed" : errMsg) + "\"></LETTER>");

                            // A record is added for every letter built, whether or not the send
                            // succeeded. The email body is XML-escaped and passed through
                            // StrDBSafe, and REF_KEY joins employee, course and module type with
                            // "|".
                            strNoSuc.Append("<LETTER MESSAGE=\"" + ValueConverter.StrDBSafe(System.Security.SecurityElement.Escape(strEmailBody)) + "\" MODULE_TYPE=\"" + ValueConverter.Str(Hash["MODULE_TYPE"]) +
                                "\" EMP_PID=\"" + lint_Pid + "\" COURSE_PID=\"" + ValueConverter.Int(hTable1["COURSE_PID"]) + "\" COMPANY_FID=\"" + Users.CompanyID +
                                "\" REF_KEY=\"" + lint_Pid + "|" + ValueConverter.Int(hTable1["COURSE_PID"]) + "|" + ValueConverter.Str(Hash["MODULE_TYPE"]) +
                                "\" BODY=\"" + ValueConverter.StrDBSafe(System.Security.SecurityElement.Escape(strEmailBody)) + "\"></LETTER>");
                        }
                        else
                        {
                            strNoMng.Append("<LETTER PID=\"" + _strNRProfile + "\"></LETTER>");
                        }

                    }

                }
            }
            // Send details are stored only when at least one letter was built. The DAO's message
            // goes to a local, so a failure here does not change the returned XML.
            if(strNoSuc.Length > 0)
            {
                string strS = string.Empty;
                EasyPay.Model.DAO.IDao lobjD = (EasyPay.Model.DAO.IDao) ObjectFactory.CreateObject("STSC");
                HybridDictionary lHTbl = new HybridDictionary();
                lHTbl[ModelConstants.PROC_MODE] = "BS_SEND_DETAILS_INSERT";
                lHTbl["XML_STRING"] = strNoSuc.ToString();
                lobjD.UpdateData(lHTbl, out strS);
            }
            return strNoMng.Append("</LETTERS>").ToString();
        }
        #endregion


    }
}
