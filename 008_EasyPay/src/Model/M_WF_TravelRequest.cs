/*
 * Creates, resubmits, reads and removes travel requests for EMPWEB callers. Most work goes through
 * the "WF_TravelRequest" DAO. The MyApplications, WF_EntityWorkFlowStatus, WF_EntityDetails and
 * MyTeam DAOs are used for particular events. A new request or a resubmission first asks
 * WorkflowRecords to resolve the employee's workflow, and stops with an alert when that lookup
 * puts a RecordCount of 1 in the hash. Otherwise it inserts the request, keeps the returned id in
 * DataSource, and, if both email flags are on, sends a mail through WorkflowRecords.SendEmail
 * using that id. Load maps each read event to a DAO query, and Delete picks the DAO and checks by
 * event.
 */
using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay;
using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_WF_TravelRequest : ModelBase, IModel
    {
        public M_WF_TravelRequest()
        { }
        #region Base Functions

        void IModel.Save(object c)
        {
            SetRecord(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SetRecord(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SetRecord(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Mode is not looked at. Only the EventType decides between a new request and a
        /// resubmission, and any other event does nothing.
        /// </summary>
        private void SetRecord(object c, Enums.CRUDMode mode)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TravelRequest");

                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.AddNewWeb)
                    {

                        // Replaces Hash with the dictionary WorkflowRecords returns. Every later
                        // read, including the email flags and EntityDetailsCount, comes from this
                        // returned dictionary.
                        this.Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(this.Hash);
                        // A RecordCount of 1 stops the request before any insert. The alert shows
                        // the ConfigMessage if the workflow lookup supplied one, and
                        // WF_NO_WORKFLOW_CONFIG otherwise.
                        if (ValueConverter.Int(Hash[Constants.RecordCount]) == 1)
                        {
                            if (this.Hash.Contains(Constants.ConfigMessage))
                            {
                                this.Message = ValueConverter.Str(this.Hash[Constants.ConfigMessage]);
                            }
                            else
                            {
                                this.Message = Constants.WF_NO_WORKFLOW_CONFIG;
                            }

                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        // DataSource holds the value InsertData returns. The email step below
                        // reads it back as the request id.
                        this.DataSource = oIBase.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = Constants.DB_ERROR;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }

                        // Mail goes out only when both EmailNotification and EnableEmail convert
                        // to true. Otherwise the request ends with Success and no Message set.
                        if (ValueConverter.IsEmpty(this.ExcMessage) && ValueConverter.Bool(Hash[Constants.EmailNotification]) && ValueConverter.Bool(Hash[Constants.EnableEmail]))                    //Send Email - If No Error
                        {
                            this.Hash[Constants.UserID] = Users.UserID;

                            this.Hash[Constants.EmailType] = Constants.ToEmployee;


                            this.Hash[Constants.EventType] = Constants.AddNewWeb;

                            // The new id is written into the first row of the EntityDetailsCount
                            // table in the hash, so SendEmail can find it there. With an empty
                            // table, no id is written.
                            DataTable dtData = (DataTable)Hash[Constants.EntityDetailsCount];

                            if (dtData.Rows.Count > 0)
                            {
                                dtData.Rows[0][Constants.AutoId] = ValueConverter.Int(this.DataSource);
                            }

                            bool send = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out this.ExcMessage);

                            // A failed send turns the whole call into an Error even though the
                            // request is already stored. ERROR_MAIL_TO is prefixed to SendEmail's
                            // message in both Message and ExcMessage.
                            if (!send)
                            {
                                this.Message = Constants.ERROR_MAIL_TO + this.ExcMessage;
                                this.ExcMessage = Constants.ERROR_MAIL_TO + this.ExcMessage;
                                this.ResultType = Enums.Result.Error;
                                return;
                            }

                            this.Message = Constants.CONFIRMATION_MAIL_SUCCESS;
                            this.ResultType = Enums.Result.Success;
                        }
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ResubmitActionWeb)
                    {
                        // A resubmission resolves the workflow through UpdateTravelRequestWorkflow
                        // instead and applies the same RecordCount check.
                        this.Hash = EasyPay.Core.WorkflowRecords.UpdateTravelRequestWorkflow(this.Hash);

                        if (ValueConverter.Int(Hash[Constants.RecordCount]) == 1)
                        {
                            if (this.Hash.Contains(Constants.ConfigMessage))
                            {
                                this.Message = ValueConverter.Str(this.Hash[Constants.ConfigMessage]);
                            }
                            else
                            {
                                this.Message = Constants.WF_NO_WORKFLOW_CONFIG;
                            }

                            // On a resubmission alert, the message is also copied into the hash
                            // under TotalMatches, so the caller can read it from the dictionary as
                            // well.
                            this.Hash[Constants.TotalMatches] = this.Message;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        // The resubmission is stored through InsertData as a new row, not through
                        // UpdateData.
                        this.DataSource = oIBase.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = Constants.DB_ERROR;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }

                        if (ValueConverter.IsBlank(this.ExcMessage) && ValueConverter.Bool(Hash[Constants.EmailNotification]) && ValueConverter.Bool(Hash[Constants.EnableEmail]))                    //Send Email - If No Error
                        {
                            this.Hash[Constants.EmailType] = Constants.ToEmployee;
                            this.Hash[Constants.EventType] = Constants.AddNewWeb;

                            // Unlike a new request, the id goes straight into the hash under
                            // AutoId rather than into the EntityDetailsCount table.
                            this.Hash[Constants.AutoId] = this.DataSource;

                            bool send = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out this.ExcMessage);

                            if (!send)
                            {
                                this.Message = Constants.ERROR_MAIL_TO + this.ExcMessage;
                                this.ExcMessage = Constants.ERROR_MAIL_TO + this.ExcMessage;
                                this.ResultType = Enums.Result.Error;
                                return;
                            }

                            this.Message = Constants.CONFIRMATION_MAIL_SUCCESS;
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Every branch except the consolidated summary queries the same WF_TravelRequest DAO with
        /// the whole hash. TravelRequestDataSet and ToolbarCountWeb return DataSets; the rest
        /// return tables. An event that is not listed leaves DataSource unchanged.
        /// </summary>
        void IModel.Load(object c)
        {

            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[Constants.AppMode]) == Constants.EMPWEB)
                {
                    IDao oIBase = (IDao)ObjectFactory.CreateObject("WF_TravelRequest");

                    if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.TravelRequestDataSet)
                    {
                        this.DataSource = oIBase.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.GradeViolationCheckWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.EmployeeEntitlementWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.EmployeeBalanceWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.WebConsolidatedSummary)
                    {
                        // The MyApplications DAO is asked for its WebSummary data. EventType is
                        // switched to that value for the call and restored afterwards, so the
                        // caller's dictionary ends as it began.
                        this.Hash[Constants.EventType] = Constants.WebSummary;

                        IDao dao = (IDao)ObjectFactory.CreateObject("MyApplications");
                        DataSet ds = dao.SelectDataSet(this.Hash, out this.ExcMessage);

                        // Only the first table of the returned DataSet is used.
                        DataTable dt = ds.Tables[0];

                        // Rows are marked by applicability and filtered by RecordsToBeDisplayed
                        // only when the logged-in employee row exists. Otherwise every row of the
                        // first table is returned.
                        if (Users.DtEmployee.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(dt, Users.DtEmployee.Rows[0]);
                            dt.DefaultView.RowFilter = Constants.RecordsToBeDisplayed;
                        }

                        // ToTable copies the filtered view, so DataSource holds only the rows that
                        // pass the filter.
                        this.DataSource = dt.DefaultView.ToTable();
                        this.Hash[Constants.EventType] = Constants.WebConsolidatedSummary;
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ToolbarCountWeb)
                    {
                        this.DataSource = oIBase.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.GoalSheetVersions)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.EmployeeEntity || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectDataWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.MgrGoalSheetPeriod)      // Manager Period
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ActionName)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.OnBehalfReporteesWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.TravelRequestDetailsWeb)
                    {
                        this.DataSource = oIBase.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // ExcMessage keeps the DAO's text; only Message and ResultType report the
                    // error.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }




            }



        }








        /// <summary>
        /// Unlike Save and Load, Delete does not check AppMode. Each event picks its own DAO and
        /// result, and an event that is not listed changes nothing but Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                IDao oIBase = null;
                oIBase = (IDao)ObjectFactory.CreateObject("WF_TravelRequest");

                if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.DeleteWeb)
                {

                    // DataSource holds DeleteData's return value. ExcMessage is passed through
                    // as is.
                    this.DataSource = oIBase.DeleteData(this.Hash, out this.ExcMessage);
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = Constants.DELETE_SUCCESS;
                        this.ResultType = Enums.Result.Success;
                    }
                }
                else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.MgrDeleteWeb || ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.MgrCancelWeb)
                {
                    // Manager delete and cancel share one DAO call and discard its return value.
                    oIBase.DeleteData(this.Hash, out this.ExcMessage);

                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        this.Message = Constants.DELETE_SUCCESS;
                        this.ResultType = Enums.Result.Success;
                    }
                }
                else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.SelectWeb)
                {
                    oIBase = (IDao)ObjectFactory.CreateObject("WF_EntityWorkFlowStatus");

                    // A request that still has a workflow status entry is refused with an alert,
                    // and nothing is deleted.
                    if (oIBase.CheckRecordExist(this.Hash, out this.ExcMessage))          //If AutoID is present in Hash[AutoID] is WF_EntityWorkflowStatus, deny Removing
                    {
                        this.Message = Constants.DELETE_DENIED_WFINUSE;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                    oIBase = (IDao)ObjectFactory.CreateObject("WF_EntityDetails");
                    // The entity details delete runs under EventType RejectDetailsWeb, and
                    // EventType is set back to SelectWeb straight after, so the caller's
                    // dictionary keeps its original event.
                    this.Hash[Constants.EventType] = Constants.RejectDetailsWeb;
                    oIBase.DeleteData(this.Hash, out this.ExcMessage);
                    this.Hash[Constants.EventType] = Constants.SelectWeb;

                    if (this.ExcMessage != string.Empty)
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                    this.Message = Constants.DELETE_SUCCESS1;
                    this.ResultType = Enums.Result.Success;
                }

                else if (ValueConverter.Str(this.Hash[Constants.EventType]) == Constants.ClearSchedule)
                {
                    // Clearing a schedule goes through the MyTeam DAO. A successful clear is
                    // audited under the goal sheet configuration letter audit type, keyed by the
                    // hash's AutoId.
                    oIBase = (IDao)ObjectFactory.CreateObject("MyTeam");
                    this.DataSource = oIBase.DeleteData(this.Hash, out this.ExcMessage);

                    if (this.ExcMessage == string.Empty)
                    {
                        this.Message = Constants.DELETE_SUCCESS;
                        this.ResultType = Enums.Result.Success;

                        AuditController.WriteAudit(ValueConverter.Str(this.Hash[Constants.AutoId]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Goal_Sheet_Configuration_Letter);
                    }
                    else
                    {
                        this.Message = Constants.DB_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

    }


}
