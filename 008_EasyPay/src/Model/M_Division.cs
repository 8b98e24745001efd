/*
 * Handles division records with the same request-dictionary pattern: each entry point keeps the
 * incoming HybridDictionary in the shared Hash field and branches on MODELREQUEST. Save, Create
 * and Update all reach one routine. For a Save request only, that routine builds a TblDivision
 * from Hash and writes it through an NHibernate session in a transaction after a duplicate check.
 * Reads go through the division or list DAO or load one entity by key, and deletes go through the
 * division DAO after a check for linked documents. Writes and deletes are audited.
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
    public class M_Division : ModelBase, IModel
    {
        public M_Division()
        {
        }
        #region "IModel Members "

        /// <summary>
        /// Each entry point only fixes the CRUD mode: OverWrite for Save, Save for Create, Update
        /// for Update.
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
        /// Fills the passed TblDivision from Hash, setting DivisionPid only when includeIdField is
        /// true; the key lookup uses Division_pid with a lower-case p. CompanyFid comes from the
        /// current user, and DivisionAdminEmployeeFid is converted from Hash with
        /// ValueConverter.Int.
        /// </summary>
        private object ModelConverter(object models, bool includeIdField)
        {
            if (models is TblDivision)
            {
                TblDivision tblDivision = (TblDivision)models;
                if (includeIdField)
                {
                    tblDivision.DivisionPid = ValueConverter.Int(Hash["Division_pid"]);
                }
                tblDivision.Divisioncode = ValueConverter.Str(Hash["Division_code"]);
                tblDivision.Divisionname = ValueConverter.Str(Hash["Division_name"]);
                tblDivision.CompanyFid = Users.CompanyID;
                tblDivision.DivisionAdminEmployeeFid = ValueConverter.Int(Hash["Division_admin_employee_fid"]);
            }
            return models;
        }
        /// <summary>
        /// Only a Save request is handled here; any other MODELREQUEST, including Create, leaves
        /// the result fields untouched.
        /// </summary>
        private void SaveOrUpdate(object models, Enums.CRUDMode mode)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save)
                {

                    // The mode is put into Hash before the DAO check so the DAO receives it with
                    // the field values.
                    Hash["CRUDMode"] = mode;
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDivision");
                    TblDivision tblDivision = (TblDivision)this.ModelConverter(new TblDivision(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();

                        // A match found by the DAO for Save or Update ends the call with an Alert
                        // before any write; OverWrite skips this check.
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
                            session.Save(tblDivision);
                        }
                        else if (mode == Enums.CRUDMode.Update)
                        {
                            session.Update(tblDivision, tblDivision.DivisionPid);
                        }
                        // OverWrite leaves the choice between insert and update to NHibernate's
                        // SaveOrUpdate.
                        if (mode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(tblDivision);
                        }

                        transaction.Commit();

                        // Update and OverWrite share the updated message; only Save gets the saved
                        // message.
                        this.Message = (mode == Enums.CRUDMode.Save) ? Resources.HtmlResources.Message_Success_DocumentSavedSuccessfully : Resources.HtmlResources.Message_Success_DocumentUpdatedSuccessfully;

                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                        // The audit runs after the commit, with the entity's key, code and name.
                        AuditController.WriteAudit(tblDivision.DivisionPid.ToString(), tblDivision.Divisioncode, tblDivision.Divisionname, null, mode, AuditController.AuditTypes.Division);
                    }
                    catch (Exception exc)
                    {
                        // A failure anywhere in the try, including the commit, rolls back and is
                        // reported as Error with the exception text and any inner message.
                        transaction.Rollback();

                        this.ResultType = Enums.Result.Error;
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                    }
                } //Save
            }
        }

        /// <summary>
        /// Create requests read lists: List goes through DaoDivision and List2 through DaoList, and
        /// any DAO error text turns the result into Error. A Save request in List mode loads one
        /// division by Division_pid.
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
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDivision");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List2)
                    {
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoList");
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }

                    // Without an error, control falls through to the Save test below, which cannot
                    // match because MODELREQUEST here is Create.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                } //Create

                // Besides the entity in DataSource, DaoDivision's SelectData result for the same
                // Hash is stored back into Hash under Table, so the caller receives two results
                // from one call.
                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Save && ValueConverter.Str(Hash[ModelConstants.MODELMODE]) == Enums.Mode.List)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    TblDivision tblDivision = new TblDivision();
                    try
                    {
                        session.Load(tblDivision, ValueConverter.Int(Hash["Division_pid"]));
                        this.DataSource = tblDivision;
                        // Evicting detaches the loaded entity, so the session no longer tracks
                        // changes made to it.
                        session.Evict(tblDivision);
                        this.ResultType = Enums.Result.Success;
                        DAO.IDao dao = null;
                        dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDivision");
                        Hash["Table"] = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception exc)
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ExcMessage = exc.Message + AppManager.NewLine + ((exc.InnerException != null) ? exc.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes only for a Create request; other request types do nothing.
        /// </summary>
        void IModel.Delete(object models)
        {
            if (models is HybridDictionary)
            {
                Hash = (HybridDictionary)models;

                if (ValueConverter.Str(Hash[ModelConstants.MODELREQUEST]) == ModelRequest.Create)
                {
                    Hash[ModelConstants.CRUDMODE] = Enums.CRUDMode.Delete;
                    DAO.IDao dao = (DAO.IDao)ObjectFactory.CreateObject("DaoDivision");

                    // With CRUDMODE set to Delete, a true result from the DAO check is reported as
                    // the record still being linked to another document, and nothing is deleted.
                    if (dao.CheckRecordExist(Hash, out this.ExcMessage))
                    {
                        this.Message = Resources.ModelResources.Message_Error_RecordStillLinkedWithOtherDocument;
                        this.ExcMessage = Resources.ModelResources.Message_Error_RecordStillLinkedWithOtherDocument;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                    int iResult = 0;
                    iResult = dao.DeleteData(Hash, out this.ExcMessage);

                    // DeleteData signals failure with a negative count; zero or more is treated as
                    // success and audited with only the key.
                    if (iResult < 0)
                    {
                        this.Message = Resources.HtmlResources.Message_Error_RecordUnsuccessful;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                    this.Message = Resources.HtmlResources.Message_Success_DocumentSavedSuccessfully;
                    this.ResultType = Enums.Result.Success;

                    AuditController.WriteAudit(ValueConverter.Str(Hash["Division_pid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Division);
                }
            }
        }
        #endregion "IModel Members "
    }
}
