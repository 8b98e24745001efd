/*
 * Serves employee reads and deletes from a request dictionary kept in the shared Hash field. A
 * Create request to Load picks one of several queries by MODELMODE, through the employee or list
 * DAO. These include a two-step code check that stores the found EmployeePid in Hash before a
 * second list query, and a count compared with the current user's EmployeeCount. Delete either
 * removes an employee in two DAO passes and writes an audit entry carrying a DataTable from Hash,
 * or, for a Create request, asks a thread-completion DAO to delete. Results go to the inherited
 * Message, ExcMessage, ResultType and DataSource members.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using System.Web.Configuration;
using EasyPayDomain;
using NHibernate.Tool.hbm2ddl;
using NHibernate;
using NHibernate.Criterion;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Employee : ModelBase, IModel
    {
        public M_Employee()
        { }

        #region IModel Members

        void IModel.Save(object models)
        {
            SaveOrUpdate(models, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object models)
        {
            SaveOrUpdate(models, Enums.CRUDMode.Save);
        }


        void IModel.Update(object models)
        {
            SaveOrUpdate(models, Enums.CRUDMode.Update);
        }

        private object ModelConverter(object models, bool includeIdField)
        {

            object o = null;

            return o;
        }

        private void SaveOrUpdate(object models, Enums.CRUDMode mode)
        {
        }


        /// <summary>
        /// Each Create branch sets DataSource from DAO calls and then shares the error check at the
        /// end. A MODELMODE matching none of the branches leaves DataSource unchanged and only runs
        /// that check.
        /// </summary>
        void IModel.Load(object models)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Create)
                {
                    DAO.IDao dao = null;

                    if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.ValidateEmployeeCode)
                    {
                        // Two queries run in this mode, and only the second one's result remains
                        // in DataSource.
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        // The first query's result must be a DataTable; only the first row's
                        // EmployeePid is read.
                        DataTable dt = (System.Data.DataTable)DataSource;

                        // EmployeePid is written to Hash as the text of the first row's value, or
                        // as 0 when there is no row or the value is empty; for example, an empty
                        // table gives 0.
                        if (dt.Rows.Count > 0)
                        {
                            if (ValueConverter.Str(dt.Rows[0]["EmployeePid"]) != string.Empty)
                            {
                                Hash["EmployeePid"] = ValueConverter.Str(dt.Rows[0]["EmployeePid"]);
                            }
                            else
                            {
                                Hash["EmployeePid"] = 0;
                            }
                        }
                        else
                        {
                            Hash["EmployeePid"] = 0;
                        }
                        // The request and mode are rewritten to Create and List before the second
                        // SelectData, so the DAO sees the list mode together with the EmployeePid
                        // just stored. The caller's Hash keeps these changed values.
                        Hash[ModelConstants.MODELREQUEST] = ModelRequest.Create;
                        Hash[ModelConstants.MODELMODE] = ModelMode.List;
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.UsersCountAlert)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        // SelectObject's result is converted to an int and compared with the
                        // current user's EmployeeCount. DataSource is true when the count reaches
                        // or exceeds it: 50 against 50 gives true, and 49 gives false.
                        int result = ValueConverter.Int(dao.SelectObject(Hash, out ExcMessage));

                        if (result >= Users.EmployeeCount)
                        {
                            DataSource = true;
                        }
                        else
                        {
                            DataSource = false;
                        }
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List2)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.ValidateExternalCode)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.ValidateCardNo)
                    {
                        // Card-number validation and FillCombo read through the shared DaoList
                        // object; the other modes use DaoEmployee.
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoList");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.FillDataSet)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List1)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.FillCombo)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoList");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }

                    // Error text left in ExcMessage by any branch replaces the Success result with
                    // Error.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    return;
                }

                // A Save request in List2 mode loads a single TblEmployee keyed by employee_pid
                // and detaches it with Evict, so DataSource holds an object the session no longer
                // tracks.
                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save && ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List2)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblEmployee employee = new TblEmployee();
                    try
                    {
                        session.Load(employee, ValueConverter.Int(Hash["employee_pid"]));
                        this.DataSource = employee;
                        session.Evict(employee);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }


                    return;
                }
            }
        }

        /// <summary>
        /// Save requests delete an employee, and Create requests go to the thread-completion DAO;
        /// any other request does nothing.
        /// </summary>
        void IModel.Delete(object models)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save)
                {
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoEmployee");

                    // A non-empty text from SelectObject blocks the delete: it is inserted at
                    // @placeholder1 in the warning, and the call ends with an Alert.
                    string exists = ValueConverter.Str(dao.SelectObject(Hash, out ExcMessage));
                    if (exists != string.Empty)
                    {
                        Message = Resources.ModelResources.Message_Error_EmployeeCompleteInAccount.Replace("@placeholder1", exists);
                        ExcMessage = Resources.ModelResources.Message_Error_EmployeeCompleteInAccount.Replace("@placeholder1", exists);
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    ISession session = NHibernateHttpModule.CurrentSession;

                    string errorMessage = string.Empty;
                    // The first DeleteData runs with the caller's MODELMODE. Only when it reports
                    // no error text does the second pass run with MODELMODE set to UploadDelete.
                    dao.DeleteData(Hash, out errorMessage);
                    if (errorMessage == string.Empty)
                    {
                        try
                        {
                            Hash[ModelConstants.MODELMODE] = ModelMode.UploadDelete;
                            dao.DeleteData(Hash, out errorMessage);
                            if (errorMessage != string.Empty)
                            {
                                this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                                this.ExcMessage = errorMessage;
                                this.ResultType = Enums.Result.Error;
                                return;
                            }

                            // do audit here
                            DataTable dt = (System.Data.DataTable)Hash["dtAudit"];

                            // The success text used for this delete is the updated message.
                            this.Message = Resources.HtmlResources.Message_Success_DocumentUpdatedSuccessfully;
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;

                            // Before auditing, Hash is tagged with the DAO name and with a text
                            // naming the EmployeePid value. Both the dtAudit table and Hash itself
                            // are passed to the audit writer.
                            Hash[ModelConstants.MODELNAME] = "DaoEmployee";
                            Hash[ModelConstants.AUDITFIELDNAME] = "During the process of deleting EPAYACCOUNT " + ValueConverter.Str(Hash["EmployeePid"]) + " employees were deleted";
                            AuditController.WriteAudit(ValueConverter.Str(Hash["employee_pid"]), ValueConverter.Str(Hash["employee_code"]), ValueConverter.Str(Hash[ModelConstants.AUDITFIELDNAME]), null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee, (System.Data.DataTable)Hash["dtAudit"], Hash);
                        }
                        catch (Exception exc)
                        {
                            // An exception from the second delete pass or from the audit is
                            // reported as Error, with the inner message appended when there is
                            // one.
                            this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                            this.ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else
                    {
                        // A first-pass error is reported as Error with the DAO's own text rather
                        // than an exception message.
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ExcMessage = errorMessage;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                }
                else if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Create)
                {
                    // This local ExcMessage hides the inherited field, which is set to empty
                    // explicitly in both outcomes below.
                    string ExcMessage = string.Empty;

                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoThreadCompleteForEmployees");
                    int iResult = dao.DeleteData(Hash, out ExcMessage);

                    // Success needs both empty error text and a result other than -99; otherwise
                    // the call ends with the thread-in-process Alert.
                    if (ExcMessage == string.Empty && iResult != -99)
                    {
                        this.Message = Resources.HtmlResources.Message_Success_DocumentUpdatedSuccessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = Resources.ModelResources.Message_ModelWarning_ThreadInProcess;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                }
            }


        }
        #endregion
    }
}
