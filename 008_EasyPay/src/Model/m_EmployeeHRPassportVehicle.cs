/*
 * Handles an employee's passport, driving-licence, vehicle and membership details for requests
 * carried in a HybridDictionary. Each IModel entry point stores the request in the shared Hash,
 * then reads DAO_METHOD and DAO_ACTION to choose a branch. Create, Update and Save all run the
 * private Save with a different CRUD mode. For the workflow-config action, WorkflowRecords first
 * reports whether an active workflow blocks the change; if it does, the call stops with an Alert,
 * otherwise the DAO writes and a workflow email may follow. Load reads a TblEmployee by PID
 * through the current NHibernate session or selects through the DAO, and Delete runs the same
 * workflow check before DeleteData.
 */
namespace EasyPay.Model
{
    using System;
    using System.Collections.Specialized;
    using NHibernate;
    using Enums = EasyPay.Enums;
    using DataConstants = EasyPayConstants.DataConstants;
    using EasyPayDomain;
    using EasyPay.Model.DAO;
    /// <summary>
    using Audit = EasyPay.Core.AuditController;
    /// <summary>
    /// Outcomes go back to the caller through the inherited ResultType, Message, ExcMessage and
    /// DataSource rather than through return values, so callers read those members after each
    /// IModel call.
    /// </summary>
    public class M_EmployeeHRPassportVehicle : ModelBase, IModel
    {

        public M_EmployeeHRPassportVehicle()
        {
        }


        /// <summary>
        /// The three public write entry points differ only in the mode they pass: Save passes
        /// OverWrite, Create passes Save and Update passes Update.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
       }


        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Copies the passport, licence, vehicle, membership and international-worker values from
        /// Hash onto a TblEmployee and returns the same object. Any other type of c comes back
        /// unchanged. The date fields use plain casts, so a Hash value that is null becomes null,
        /// but a value of any type other than DateTime throws InvalidCastException.
        /// </summary>
        object Get(object c, bool init)
        {
            if(c is TblEmployee)
            {
                TblEmployee data = (TblEmployee)c;
                // The PID is set only when init is true, so an entity that already carries its key
                // keeps it.
                if (init)
                {
                    data.EmployeePid = Conversion.ValueConverter.Int(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]);
                }

                data.Passportnumber = Conversion.ValueConverter.Str( Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_PASSPORTNUMBER]);
                data.Passportissuedate =(DateTime?)( Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_PASSPORTISSUEDATE]);
                data.EMTRegistrationDate = (DateTime?)(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMTREGISTRATIONDATE]);
                data.Passportexpirydate = (DateTime?)(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_PASSPORTEXPIRYDATE]);
                data.Passportplaceofissue = Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_PASSPORTPLACEOFISSUE]);
                data.Vehicledetails = Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_VEHICLEDETAILS]);
                data.Drivinglicenceno = Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCENO]);                
                data.Drivinglicenceissuedate=(DateTime?)( Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCEISSUEDATE]);
                data.Drivinglicenceexpirydate = (DateTime?)(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCEEXPIRYDATE]);
                data.Drivinglicencetwowheeler = Conversion.ValueConverter.Bool(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCETWOWHEELER]);
                data.Drivinglicencethreewheeler = Conversion.ValueConverter.Bool(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCETHREEWHEELER]);
                data.Drivinglicencefourwheeler = Conversion.ValueConverter.Bool(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_DRIVINGLICENCEFOURWHEELER]);                
                data.Professionalmembershipdetails = Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_PROFESSIONALMEMBERSHIPDETAILS.ToString()]);
                data.InternationalWorker = Conversion.ValueConverter.Bool(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_INTERNATIONALWORKER]);

                // The company key comes from the logged-on user, not from the request, so a Hash
                // cannot point the record at another company.
                data.CompanyFid = Users.CompanyID;                
            }
            return c;
        }


        /// <summary>
        /// Acts only when c is a HybridDictionary whose DAO_METHOD equals DATA_METHOD_SAVE. For any
        /// other input it does nothing and leaves the result members as an earlier call left them.
        /// On the workflow-config branch, the CRUD_MODE value inside Hash decides the behaviour and
        /// the crudmode argument is not read.
        /// </summary>
        void Save(object c, Enums.CRUDMode crudmode)
        {
            if (c is HybridDictionary )
            {
                Hash = (HybridDictionary )c;
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
                {
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_UpdateWorkflowConfigRecords)
                    {
                        // A CRUD_MODE of Save or Update goes to UpdateWorkflowConfigRecords. Every
                        // other value, including Delete or a missing entry, goes to
                        // EmployeeWorkflowConfigRecords. Either call returns the dictionary that
                        // replaces Hash, so the reads that follow see keys it adds, such as
                        // HasActiveWorkflow and ErrorMessage.
                        if (Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.CRUD_MODE]) == Enums.CRUDMode.Save.ToString()
                            || Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.CRUD_MODE]) == Enums.CRUDMode.Update.ToString())
                        {
                            Hash = EasyPay.Core.WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        // A HasActiveWorkflow value of 1 means the record is already under an
                        // active workflow. The method then reports an Alert and returns without
                        // writing anything.
                        if (Conversion.ValueConverter.Int(Hash["HasActiveWorkflow"]) == 1)
                        {
                            // In Delete mode the message is always taken from ErrorMessage. In
                            // other modes ErrorMessage is used only when the key is present, and
                            // REQUESTMESSAGEFORBIDDEN is used otherwise.
                            if (Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.CRUD_MODE]) == "Delete")
                                Message = Conversion.ValueConverter.Str(Hash["ErrorMessage"]);
                            else if(Hash.Contains("ErrorMessage"))
                                Message = Conversion.ValueConverter.Str(Hash["ErrorMessage"]);
                            else
                                Message = VariableConstants.REQUESTMESSAGEFORBIDDEN;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            // With no active workflow, two Hash entries are set before the DAO
                            // call. One of them replaces DAO_ACTION, so after this call the Hash
                            // no longer carries DAO_UpdateWorkflowConfigRecords.
                            IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT);
                            Hash[StringTable.ResolveString(143226319)] = StringTable.ResolveString(143225972);
                            Hash[DataConstants.DAO_ACTION] = StringTable.ResolveString(144292905);
                            _dao.UpdateData(Hash, out this.ExcMessage);
                            // Success is set whatever UpdateData put into ExcMessage. A non-blank
                            // ExcMessage only skips the email step below, so callers must check
                            // ExcMessage as well as ResultType.
                            this.ResultType = Enums.Result.Success;

                            if (Conversion.ValueConverter.IsBlank(ExcMessage))
                            {
                                // The workflow email is sent only when both CALL_WORKFLOW and
                                // IS_WORKFLOW convert to true.
                                if (Conversion.ValueConverter.Bool(Hash[WorkflowDataConstants.CALL_WORKFLOW]) && Conversion.ValueConverter.Bool(Hash[WorkflowDataConstants.IS_WORKFLOW]))
                                {
                                    Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.MODULE_NAME] = VariableConstants.EMPLOYEE;
                                    Hash[WorkflowDataConstants.TRIGGEREVENT_TERM] = WorkflowDataConstants.TRIGGEREVENT_TERM_ONSAVE;
                                    // The config PID is stored back as an int, so SendEmail gets a
                                    // number even if the request held it as text.
                                    Hash[WorkflowDataConstants.CONFIG_CONFIG_PID] = Conversion.ValueConverter.Int(Hash[WorkflowDataConstants.CONFIG_CONFIG_PID]);
                                    // SendEmail writes its own error text into ExcMessage, which
                                    // replaces any text left there by UpdateData.
                                    bool sent = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out this.ExcMessage);
                                    if (!sent)
                                    {
                                        // On a send failure, Message and ExcMessage both get the
                                        // same prefix followed by the send error, so either one
                                        // shows the full reason.
                                        this.Message = DataConstants.DATA_MSG_REQUEST_NOT_SENT + this.ExcMessage;
                                        this.ExcMessage = DataConstants.DATA_MSG_REQUEST_NOT_SENT + this.ExcMessage;
                                        this.ResultType = Enums.Result.Error;
                                        return;
                                    }
                                    else
                                    {
                                        this.Message = DataConstants.DATA_MSG_SENDING_REQUEST;
                                        this.ResultType = Enums.Result.Success;
                                        return;
                                    }
                                }

                            }
                        }
                    }                    
                    else
                    {
                        // This is the plain write path for any action other than the
                        // workflow-config one; here the crudmode argument decides whether a write
                        // happens.
                        IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT);
                        string mesg = string.Empty;
                        int ret=0;
                        // Only Update and OverWrite write on this path. Save leaves ret at 0, so
                        // the Error branch reports the still-empty mesg.
                        if (crudmode == Enums.CRUDMode.Update || crudmode == Enums.CRUDMode.OverWrite)
                        {
                            ret = _dao.UpdateData(Hash, out mesg);
                        }
                        // UpdateData returns the number of affected rows. For example, a result of
                        // 1 gives Success and an audit entry, while 0 or less reports the DAO
                        // message as an Error.
                        if (ret > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = StringTable.ResolveString(146578743);
                            // The audit entry is keyed by the employee PID and records the mode
                            // that reached this call: Update for Update, OverWrite for Save.
                            EasyPay.Core.AuditController.WriteAuditWithFromCondn(Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]), OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE, VariableConstants.EMP_MENU_ID, null,
                                crudmode, EasyPay.Core.AuditController.AuditTypes.Employee_Passport_Vehical, "", VariableConstants.AUDIT_ENTITY + Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]));
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = mesg;
                        }
                    }
                }
            }            
        }


        /// <summary>
        /// Uses two methods. With DATA_METHOD_LOAD and DATA_ACTION_LOAD, the employee entity is
        /// read through the NHibernate session. With DATA_METHOD_SAVE, rows are selected through
        /// the passport/vehicle DAO for one of several actions. A request matching none of these
        /// leaves the result members untouched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_LOAD)
                {
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DATA_ACTION_LOAD)
                    {
                        ISession session = EasyPay.NHibernateHttpModule.CurrentSession;

                        TblEmployee data = new TblEmployee();
                        try
                        {
                            // session.Load fills data for the PID taken from Hash. A missing row
                            // or a bad key surfaces as an exception and is reported in the catch
                            // below.
                            session.Load(data, Conversion.ValueConverter.Int(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.OBJ_EMPLOYEE_EMPLOYEE_PID]));
                            this.DataSource = data;
                            // Evicting the entity detaches it from the session, so later changes
                            // made to DataSource are not tracked or flushed by that session.
                            session.Evict((data));
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception e)
                        {
                            this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                            // ExcMessage joins the exception text and, when one exists, the inner
                            // exception text with AppManager.NewLine.
                            this.ExcMessage = e.Message + AppManager.NewLine + (e.InnerException != null ? e.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
                else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
                {
                    // The DAO is created before any action is checked, so one is built even when
                    // no action below matches.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT);
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DATA_ACTION_LOAD)                    
                    {
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS)
                    {                        
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_SELECTWORKFLOWUNAPPROVEDRECORD)
                    {
                        // When paging is requested (DATA_ISPAGING equals TRUESTR), SelectDataSet
                        // is used; otherwise a plain SelectData.
                        if (Conversion.ValueConverter.Str(Hash[DataConstants.DATA_ISPAGING]) == VariableConstants.TRUESTR)
                        {
                            this.DataSource = _dao.SelectDataSet(Hash, out this.ExcMessage);
                        }
                        else
                        {
                            this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        }
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION])
                        == DataConstants.DAO_GETRECORDDETAILS)
                    {
                        // RecordDetailsQuery rewrites Hash before the select, so the DAO works
                        // with the query it prepared rather than the caller's request.
                        Hash = EasyPay.Core.WorkflowRecords.RecordDetailsQuery(Hash);
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION])
                        == DataConstants.DAO_LOAD_EMPLOYEE_WORKFLOW_RECORDS_BY_EMPID)
                    {
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Works on c when it is a HybridDictionary, otherwise on the Hash stored by an earlier
        /// Save or Load on this instance.
        /// Only DATA_METHOD_SAVE requests with the workflow-config action do anything.
        /// </summary>
        void IModel.Delete(object c)
        {
            // ret stays 0 on the Alert path, and that value is what keeps the email block below
            // from running.
            int ret = 0;
            if (c is HybridDictionary)
                Hash = (HybridDictionary)c;
            if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
            {
                IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMPLOYEE_VEHICLE_PASSPORT);
                if(Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_UpdateWorkflowConfigRecords)
                {
                    // Unlike Save, this path always asks EmployeeWorkflowConfigRecords, whatever
                    // CRUD_MODE holds.
                    Hash = EasyPay.Core.WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                    if (Conversion.ValueConverter.Int(Hash["HasActiveWorkflow"]) == 1)
                    {
                        if (Hash.Contains("ErrorMessage"))
                            this.Message = Conversion.ValueConverter.Str(Hash["ErrorMessage"]);
                        else
                            this.Message = VariableConstants.REQUESTMESSAGEFORBIDDEN;
                        this.ResultType = Enums.Result.Alert;
                    }
                    else
                    {
                        ret = 0;
                        // In request mode, DAO_ACTION is switched to DAO_REQUESTDELETE, so the DAO
                        // records a delete request instead of the ordinary delete action.
                        if (Conversion.ValueConverter.Str(Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.CRUD_MODE]) == VariableConstants.REQUESTMODE)
                        {
                            Hash[DataConstants.DAO_ACTION] = DataConstants.DAO_REQUESTDELETE;
                        }

                        ret = _dao.DeleteData(Hash, out this.ExcMessage);
                        // Success is set whatever DeleteData returned; only ret decides whether
                        // the workflow email is sent.
                        this.ResultType = Enums.Result.Success;
                    }

                    // A positive row count from DeleteData is the only route to the workflow
                    // email. The email rules match those in Save: both flags must be true, and the
                    // config PID is stored as an int before sending.
                    if (ret > 0)
                    {
                        if (Conversion.ValueConverter.Bool(Hash[WorkflowDataConstants.CALL_WORKFLOW]) && Conversion.ValueConverter.Bool(Hash[WorkflowDataConstants.IS_WORKFLOW]))
                        {
                            Hash[OBJ_EmployeeDataConstants.OBJ_EMP_DataConstants.MODULE_NAME] = VariableConstants.EMPLOYEE;
                            Hash[WorkflowDataConstants.TRIGGEREVENT_TERM] = WorkflowDataConstants.TRIGGEREVENT_TERM_ONSAVE;
                            Hash[WorkflowDataConstants.CONFIG_CONFIG_PID] = Conversion.ValueConverter.Int(Hash[WorkflowDataConstants.CONFIG_CONFIG_PID]);
                            bool sent = EasyPay.Core.WorkflowRecords.SendEmail(Hash, out this.ExcMessage);
                            if (!sent)
                            {
                                this.Message = DataConstants.DATA_MSG_REQUEST_NOT_SENT + this.ExcMessage;
                                this.ExcMessage = DataConstants.DATA_MSG_REQUEST_NOT_SENT + this.ExcMessage;
                                this.ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                this.Message = DataConstants.DATA_MSG_SENDING_REQUEST;
                                this.ResultType = Enums.Result.Success;
                                return;
                            }
                        }
                    }

                }
            }
        }



    }
}
