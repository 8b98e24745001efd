/*
 * Turns a request dictionary of designation fields into database writes, reads and deletes, and
 * reports the outcome through the inherited Message, ExcMessage, ResultType and DataSource
 * members. Each entry point first stores the incoming HybridDictionary in the shared Hash field
 * and then branches on its MODELREQUEST value. A Save request goes through an NHibernate session
 * and transaction on a TblDesignation built from Hash. A Create request hands Hash straight to the
 * designation DAO. Before an insert or update, either path asks the DAO whether a matching record
 * exists and stops with an Alert if it does, and successful writes and deletes are audited.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration;
using EasyPayDomain;
using NHibernate;
using NHibernate.Criterion;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Designation : ModelBase, IModel
    {
        public M_Designation()
        { }


        #region IModel Members

        /// <summary>
        /// Save, Create and Update differ only in the CRUD mode they pass on: OverWrite, Save and
        /// Update respectively.
        /// </summary>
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

        /// <summary>
        /// Copies the code and name from Hash onto the given TblDesignation, and sets the primary
        /// key only when includeIdField is true; any other object is returned unchanged. Hash must
        /// already be set, so this is called only after SaveOrUpdate has stored the request.
        /// </summary>
        private object ModelConverter(object models, bool includeIdField)
        {
            if (models is TblDesignation)
            {
                TblDesignation tblDesignation = (TblDesignation)models;
                if (includeIdField)
                {
                    tblDesignation.DesignationPid = ValueConverter.Int(Hash["Designation_Pid"]);
                }
                tblDesignation.Designationcode = ValueConverter.Str(Hash["Designation_code"]);
                tblDesignation.Designationname = ValueConverter.Str(Hash["Designation_name"]);
                // The company key is taken from the current user rather than from Hash.
                tblDesignation.CompanyFid = Users.CompanyID;
            }

            return models;
        }

        private void SaveOrUpdate(object models, Enums.CRUDMode mode)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                // Save request: the write goes through the ORM session inside a transaction, and
                // this branch returns whatever the outcome.
                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save)
                {
                    // The mode is written into Hash before CheckRecordExist so the DAO receives it
                    // along with the field values.
                    Hash["CRUDMode"] = mode;
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                    TblDesignation tblDesignation = (TblDesignation)this.ModelConverter(new TblDesignation(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();

                        // OverWrite skips the duplicate check. If the DAO reports a match for Save
                        // or Update, the method returns with an Alert before anything is written.
                        if ((mode == Enums.CRUDMode.Save || mode == Enums.CRUDMode.Update))
                        {
                            if (dao.CheckRecordExist(Hash, out this.ExcMessage))
                            {
                                this.Message = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                                this.ExcMessage = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (mode == Enums.CRUDMode.Save)
                        {
                            session.Save(tblDesignation);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            session.Update(tblDesignation, tblDesignation.DesignationPid);
                        }
                        // OverWrite leaves the choice between insert and update to NHibernate's
                        // SaveOrUpdate, based on the entity's key value.
                        if (mode == Enums.CRUDMode.OverWrite){
                            session.SaveOrUpdate(tblDesignation);
                        }

                        transaction.Commit();

                        // Only Save reports the saved text; Update and OverWrite both report the
                        // updated text.
                        this.Message = (mode == Enums.CRUDMode.Save) ? Resources.HtmlResources.Message_Success_DocumentSavedSuccessfully : Resources.HtmlResources.Message_Success_DocumentUpdatedSuccessfully;

                        // After a committed Save, the Hash, with Task set to Save, is also given
                        // to the DAO's InsertData. Its error text goes into a local variable that
                        // hides the inherited field, so it does not change the result reported
                        // here.
                        if (mode == Enums.CRUDMode.Save)
                        {
                            Hash["Task"] = Enums.Mode.Save;
                            string ExcMessage = string.Empty;
                            dao.InsertData(Hash, out ExcMessage);
                        }

                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // The audit entry is written only after the commit and after the result
                        // fields are set, using the key, code and name held by the entity.
                        AuditController.WriteAudit(tblDesignation.DesignationPid.ToString(), tblDesignation.Designationcode, tblDesignation.Designationname, null, mode, AuditController.AuditTypes.Designation);
                    }
                    catch (Exception exc)
                    {
                        // An exception from the duplicate check, the write or the commit rolls
                        // back and is reported as Error, with the inner exception's message
                        // appended when there is one.
                        transaction.Rollback();

                        this.ResultType = Enums.Result.Error;
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                    }
                    return;
                }


                // Create request: the DAO does the write itself from Hash, chosen by MODELMODE. A
                // mode other than Save or Update writes nothing and only runs the error check
                // below.
                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Create)
                {
                    DAO.IDao dao = null;

                    if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.Save)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                        Hash[ModelConstants.CRUDMODE] = Enums.CRUDMode.Save;

                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                            this.ExcMessage = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        // The value InsertData returns is kept as DataSource and converted to text
                        // to serve as the audited key.
                        this.DataSource = dao.InsertData(Hash, out ExcMessage);

                        AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["Designation_code"]), ValueConverter.Str(Hash["Designation_name"]), null, Enums.CRUDMode.Save, AuditController.AuditTypes.Designation);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.Update)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                        Hash[ModelConstants.CRUDMODE] = Enums.CRUDMode.Update;

                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            this.Message = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                            this.ExcMessage = Resources.ModelResources.Message_ModelWarning_DocumentAlreadyExists;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        this.DataSource = dao.UpdateData(Hash, out ExcMessage);

                        AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(Hash["Designation_code"]), ValueConverter.Str(Hash["Designation_name"]), null, Enums.CRUDMode.Update, AuditController.AuditTypes.Designation);

                        this.ResultType = Enums.Result.Success;
                    }

                    // Error text left in ExcMessage by the DAO calls overrides the Success set
                    // above.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                    }
                    return;
                }
            }
        }


        /// <summary>
        /// Reads designations. With a Create request, MODELMODE picks the DAO call and DataSource
        /// receives its result; with a Save request in FillCombo mode, a single TblDesignation is
        /// loaded by Designation_Pid.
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
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.FillCombo)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List2)
                    {
                        // List2 reads through the shared DaoList object instead of DaoDesignation.
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoList");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.FillDataSet)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");
                        this.DataSource = dao.SelectDataSet(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    return;
                }

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save && ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.FillCombo)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblDesignation tblDesignation = new TblDesignation();
                    try
                    {
                        session.Load(tblDesignation, ValueConverter.Int(Hash["Designation_Pid"]));
                        this.DataSource = tblDesignation;
                        // The entity is detached after loading, so later changes a caller makes to
                        // DataSource are not tracked by the session.
                        session.Evict(tblDesignation);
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
        /// Deletes the designation named in Hash for a Create request; other request types do
        /// nothing.
        /// </summary>
        void IModel.Delete(object models)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Create)
                {
                    Hash[ModelConstants.CRUDMODE] = Enums.CRUDMode.Delete;
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDesignation");

                    // In Delete mode, a true result from CheckRecordExist is reported as the
                    // record still being linked to another document, and nothing is deleted.
                    if (dao.CheckRecordExist(Hash, out this.ExcMessage))
                    {
                        this.Message = Resources.ModelResources.Message_Error_RecordStillLinkedWithOtherDocument;
                        this.ExcMessage = Resources.ModelResources.Message_Error_RecordStillLinkedWithOtherDocument;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                    int iResult = 0;
                    iResult = dao.DeleteData(Hash, out this.ExcMessage);

                    // A negative count from DeleteData is the failure signal; zero or more counts
                    // as success.
                    if (iResult < 0)
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                    this.Message = Resources.HtmlResources.Message_Success_DocumentSavedSuccessfully;
                    this.ResultType = Enums.Result.Success;

                    // Only the key is audited for a delete, with code and name left empty.
                    AuditController.WriteAudit(ValueConverter.Str(Hash["Designation_Pid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Designation);
                }
            }
        }

        #endregion
    }
}
