/*
 * Routes appraisal-event requests from a HybridDictionary to the DAO registered as
 * "dao.AppraisalEvents". It acts only when the "Module" entry is "AppraisalEvent", and it picks
 * the DAO call from the "Mode" entry. Save, Create and Update all go through CommonSave, and they
 * differ only in the CRUD mode passed to the audit log; Load and Delete dispatch on their own Mode
 * values. Each path stores the DAO result in DataSource, reads the DAO's error text from
 * ExcMessage and turns it into Message and ResultType for the caller. Closing an appraisal also
 * builds an outcome table from the selected rows and sends workflow letters.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// Every entry point that receives a HybridDictionary replaces the shared Hash with it, so
    /// instance state carries over between calls; ExcMessage in particular is overwritten only when
    /// a DAO call actually runs.
    /// </summary>
    public class M_PMS_AppraisalEvents : ModelBase, IModel
    {
        
        public M_PMS_AppraisalEvents()
        {
            
        }

        #region IModel Members

        /// <summary>
        /// The overwrite path uses the same Mode dispatch as Create and Update, and only the
        /// OverWrite value reaches any audit entry written.
        /// </summary>
        void IModel.Save(object c)
        {
            CommonSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
           CommonSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CommonSave(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies form fields from Hash onto a TblCourse. The key is taken from Hash["Pid"] only
        /// for a new record, and the company always comes from the logged-in user rather than the
        /// form. Any other object type is returned unchanged.
        /// </summary>
        private object GetDomainFromForm(object t, bool isNew)
        {
            if (t is TblCourse)
            {
                TblCourse dom = (TblCourse)t;
                if (isNew) { dom.CoursePid = ValueConverter.Int(Hash["Pid"]); }
                dom.Coursecode = ValueConverter.Str(Hash["Coursecode"]);
                dom.Coursename = ValueConverter.Str(Hash["Coursename"]);
                dom.Coursedetails = ValueConverter.Str(Hash["Coursedetails"]);
                dom.CompanyFid = Users.CompanyID;
            }
            return t;
        }

        /// <summary>
        /// Does nothing unless c is a HybridDictionary whose Module is "AppraisalEvent". The m
        /// argument only feeds the audit record, so the audit shows which IModel entry point was
        /// used, not the Mode. A Mode that matches no branch makes no DAO call, and the closing
        /// block then reports on whatever ExcMessage already held.
        /// </summary>
        private void CommonSave(object c, Enums.CRUDMode m)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents");
                    // Preset before the dispatch; the closing if/else chain overwrites it in every
                    // outcome.
                    ResultType = Enums.Result.Success;
                    if (ValueConverter.Str(Hash["Mode"]) == "SaveNew")
                    {
                        // The insert's return value is kept in DataSource and used just below as
                        // the audit record key.
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);    
                        if (ExcMessage == string.Empty)
                        {
                            // Audited only when the insert reported no error; the text records the
                            // period start from Hash["AppraisalFrom"] and the remarks from
                            // Hash["Remarks"].
                            AuditController.WriteAudit(ValueConverter.Str(base.DataSource), ValueConverter.Str(Hash["AppraisalName"]), "Period From : " + ValueConverter.Str(Hash["AppraisalFrom"]), ValueConverter.Str(Hash["Remarks"]), m, AuditController.AuditTypes.Appraisal_Event);
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            // An update audits against the existing key in Hash["nPID"] instead of
                            // a value returned by the DAO.
                            AuditController.WriteAudit(ValueConverter.Str(Hash["nPID"]), ValueConverter.Str(Hash["AppraisalName"]), "Period From : " + ValueConverter.Str(Hash["AppraisalFrom"]), ValueConverter.Str(Hash["Remarks"]), m, AuditController.AuditTypes.Appraisal_Event);
                        }
                        

                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "PA_Payment_Create")
                    {
                        // The payment and single-appraisee modes only store the DAO result; they
                        // write no audit entry and leave the message to the closing block.
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "PA_Payment_Edit")
                    {
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "PA_Payment_Update")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "PA_Payment_Update_Edit")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "CloseAppraisal")
                    {
                        // Closing first loads the candidate rows as a DataSet, which stays in
                        // DataSource; the update below is used only for its status.
                        base.DataSource = dao.SelectDataSet(Hash, out ExcMessage);

                        if (ExcMessage == string.Empty)
                        {
                        // The int result replaces whatever UpdateData wrote to ExcMessage. A
                        // negative result such as -3 becomes the text "-3", which the closing
                        // block maps to the duplicate-period alert, while 0 or 12 leaves
                        // ExcMessage empty. This runs only if the select succeeded.
                        int result = ValueConverter.Int(dao.UpdateData(Hash, out ExcMessage));
                        ExcMessage = result < 0 ? result.ToString() : string.Empty;       

                        }
                        // Letters go out only when both the select and the update succeeded.
                        if (ExcMessage == string.Empty)
                        {
                        #region Send Letters
                        // The cast requires SelectDataSet to have returned a DataSet. Rows are
                        // read from its first table, and the whole set is handed to each letter.
                        DataSet ds = (DataSet)base.DataSource;
                        DataTable dtTmp = ds.Tables[0];
                      
                        // dt is created once before the loop and keeps growing, so each letter
                        // sees every selected row copied so far, not just the current one.
                        DataTable dt = CreateOutcomeTable();
                        for (int i = 0; i < dtTmp.Rows.Count; i++)
                        {
                            // Rows not marked Selected are skipped entirely: they are neither
                            // copied nor mailed.
                            if (ValueConverter.Bool(dtTmp.Rows[i]["Selected"]))
                            {
                                DataRow r = dtTmp.Rows[i];
                                DataRow row = dt.NewRow();

                                row["AppraisalUID"] = ValueConverter.Str(r["AppraisalUID"]);
                                row["ClaimID"] = ValueConverter.Str(r["ClaimID"]);
                                row["AppraisalName"] = ValueConverter.Str(r["AppraisalName"]);
                                row["AllowedtoRecal"] = ValueConverter.Str(r["AllowedtoRecal"]);
                                // Copied without conversion into the Boolean column, so the source
                                // value must be one that column accepts, DBNull included.
                                row["RecalEligible"] = r["RecalEligible"];
                                row["ApplicableToAll"] = ValueConverter.Int(r["ApplicableToAll"]);
                                // EmpID and EmpName are always blank in this table, and
                                // EmpPosition is never assigned, so it stays DBNull.
                                row["EmpID"] = "";
                                row["EmpName"] = "";
                                row["DepartmentCode"] = ValueConverter.Str(r["DepartmentCode"]);
                                row["EmpLevel"] = ValueConverter.Str(r["EmpLevel"]);
                                row["EmpType"] = ValueConverter.Str(r["EmpGrade"]);
                                row["EmpGrade"] = ValueConverter.Str(r["EmpGrade"]);
                                row["Kpi"] = ValueConverter.Bool(r["Kpi"]);
                                row["TopProducerList"] = ValueConverter.Int(r["EmpGrade"]);
                                // The rater group key is the type with a prefix; for example, a
                                // RaterGroupType of "Appraisee" gives "RaterGroup_Appraisee".
                                row["AppraisalRaterGroupUID"] = "RaterGroup_" + ValueConverter.Str(r["RaterGroupType"]);
                                // Every row is stamped with the requesting user's login name and
                                // ID, and the computer name is always empty.
                                row["repPerson"] = Users.LoginUsername;
                                row["cUserID"] = Users.UserID;
                                row["cComputerName"] = string.Empty;
                                row["RaterGroupType"] = ValueConverter.Str(r["RaterGroupType"]);
                                row["AppraisalRaterUID"] = ValueConverter.Int(r["AppraisalRaterUID"]);
                                row["Email"] = ValueConverter.Str(r["Email"]);
                                row["AppraisalFrom"] = ValueConverter.Str(r["AppraisalFrom"]);
                                row["AppraisalTo"] = ValueConverter.Str(r["AppraisalTo"]);
                                row["Emails"] = string.Empty;

                                dt.Rows.Add(row);
         
                                // A letter is sent when the row asks to alert the appraisee or
                                // when its rater group is Appraisee. Both sides are upper-cased,
                                // so "appraisee" and "APPRAISEE" both match.
                                if ((ValueConverter.Bool(dtTmp.Rows[i]["SendAlertAppraisee"])) || (ValueConverter.Str(dtTmp.Rows[i]["RaterGroupType"]).ToUpper() == Enums.AppraisalRaterGroup.Appraisee.ToString().ToUpper()))
                                {
                                    // A new letter object is built for each qualifying row and is
                                    // given i, the row's index in the source table, not its
                                    // position in dt.
                                    WorkflowLetter objWorkflowLetter = new WorkflowLetter(WorkflowLetter.WorkflowLetterType.Appraisal, dt, ds);
                                    objWorkflowLetter.SendMail(i);
                                }
                            }
                        }
                        #endregion
                        }
        
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Payment_Appraisee_Single_Create")
                    {
                        base.DataSource = dao.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Payment_Appraisee_Single_Update")
                    {
                        base.DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }
                    // Maps the outcome of whichever branch ran: an empty ExcMessage means success,
                    // the exact text "-3" gives the duplicate-appraisal-period alert, and any
                    // other text is a generic database error.
                    if (ExcMessage == string.Empty)
                    {
                        base.Message = MessageCatalog.Common.RECORD_SAVE_OR_UPDATE_SUCCESSFUL;
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ExcMessage == "-3"))
                    {
                        base.Message = MessageCatalog.Appraisal.ALERT_FOR_DUPLICATE_APPRAISAL_PERIOD;
                        ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        
        /// <summary>
        /// Every DLL_ mode calls SelectData with the same Hash and leaves the DAO to tell them
        /// apart by Mode; WithCheckList calls SelectDataSet instead. An unknown Mode sets neither
        /// DataSource nor ResultType.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents");
                    if (ValueConverter.Str(Hash["Mode"]) == "DLL_All")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if ((ValueConverter.Str(Hash["Mode"]) == "DLL_Name") || (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Appraisal_Date"))
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Open_Name")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Year")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Year_Allowed_Final_Payout")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Employee_vs_Management")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_All")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Remap_Open")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Close_Open")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Locked_Open")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Date_Open")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DLL_Name_Appraisal")
                    {
                        base.DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "WithCheckList")
                    {
                        base.DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Load has no alert outcome. A non-empty ExcMessage downgrades the branch's
                    // Success to Error, and a clean result keeps Success.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        
        /// <summary>
        /// Each deletion mode sets its own Message and ResultType; an unmatched Mode changes
        /// neither.
        /// </summary>
        void IModel.Delete(object c)
        {
           if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["Module"]) == "AppraisalEvent")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalEvents");           
                    if (ValueConverter.Str(Hash["Mode"]) == "OpenApp")
                    {
                        // OpenApp deletes only when the existence check, read through
                        // ValueConverter.Bool, finds nothing blocking. A blocking record gives an
                        // Alert with the catalog's date message instead, and the delete is audited
                        // against Hash["nPID"] only on success.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                                ResultType = Enums.Result.Success;
                                AuditController.WriteAudit(ValueConverter.Str(Hash["nPID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Appraisal_Event);
                            }
                            else
                            {
                                base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = MessageCatalog.Common.DATETIME_PARAMETER_MUST_EQUAL_OR_LESSER_THAN_TODAY_DATE;
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "LockApp")
                    {
                        // LockApp uses the check result directly as a bool and writes no audit.
                        // When a blocking record exists, the employee-exists alert is set only if
                        // the check returned no error; otherwise Message and ResultType keep their
                        // previous values.
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else if (ExcMessage == string.Empty)
                        {
                            Message = MessageCatalog.Appraisal.ALERT_FOR_DELETING_RECORD_WHERE_EMPLOYEEEXIST;
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateDeadline")
                    {
                        // Both deadline modes pass the full Hash, Mode included, to DeleteData,
                        // and they report with the same delete messages.
                        base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateDeadlineRating")
                    {
                        base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "PA_Payment_Delete")
                    { 
                        // For this one call, payment deletion swaps in the DAO registered as
                        // "dao.AppraisalTransactionDetail".
                        dao = (IDao)ObjectFactory.CreateObject("dao.AppraisalTransactionDetail");
                        base.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            base.Message = MessageCatalog.Common.RECORD_DELETE_SUCCESSFUL;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            base.Message = MessageCatalog.Common.GENERIC_DATABASE_ERROR;
                            ResultType = Enums.Result.Error;
                        }

                    }
                }
            }
        }

        #endregion

        #region Private Helpers
        
        /// <summary>
        /// Builds the empty outcome table that the close loop fills. Columns without a type default
        /// to string, so numbers written there, such as AppraisalRaterUID, are stored as text;
        /// RecalEligible and Kpi are Boolean and ApplicableToAll is int. Rows are filled by column
        /// name, so the column order here does not matter.
        /// </summary>
        private DataTable CreateOutcomeTable()
        {
            DataTable dtTmp = new DataTable();
            dtTmp.Columns.Add("AppraisalUID");
            dtTmp.Columns.Add("ClaimID");
            dtTmp.Columns.Add("AppraisalName");
            dtTmp.Columns.Add("AllowedtoRecal");
            dtTmp.Columns.Add("RecalEligible", typeof(Boolean));
            dtTmp.Columns.Add("Kpi", typeof(Boolean));
            dtTmp.Columns.Add("EmpGrade");
            dtTmp.Columns.Add("EmpLevel");
            dtTmp.Columns.Add("DepartmentCode");
            dtTmp.Columns.Add("ApplicableToAll", typeof(int));
            dtTmp.Columns.Add("EmpID");
            dtTmp.Columns.Add("EmpName");
            dtTmp.Columns.Add("AppraisalTo");
            dtTmp.Columns.Add("AppraisalFrom");
            dtTmp.Columns.Add("EmpType");
            dtTmp.Columns.Add("repPerson");
            dtTmp.Columns.Add("cUserID");
            dtTmp.Columns.Add("cComputerName");
            dtTmp.Columns.Add("RaterGroupType");
            dtTmp.Columns.Add("AppraisalRaterUID"); 
            dtTmp.Columns.Add("Email");
            dtTmp.Columns.Add("TopProducerList");
            dtTmp.Columns.Add("EmpPosition");
            dtTmp.Columns.Add("Emails");
            dtTmp.Columns.Add("AppraisalRaterGroupUID");
            return dtTmp;
        }

        #endregion
    }
}
