/*
 * Handles create, save, update, load and delete of responsibility records sent as a
 * HybridDictionary, split by TransactionType. "DB" builds a TblRcrResponsibilities with
 * CreateFromHash and writes it inside an NHibernate transaction. "AD" passes the dictionary to a
 * DAO from ObjectFactory. The AD insert, update and delete paths also write an audit entry of type
 * JDBased_Goal through AuditController. Every path first stores the request in the shared Hash
 * field, which CreateFromHash reads, and results are reported through DataSource, Message,
 * ExcMessage and ResultType.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using EasyPayDomain;
using NHibernate;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are explicit interface implementations, so callers must hold an IModel
    /// reference to reach them.
    /// </summary>
    public class M_RCR_Responsibilities : ModelBase, IModel
    {
        public M_RCR_Responsibilities()
        {
        }
        #region "IModel Members"

        /// <summary>
        /// Save maps to OverWrite, which skips the duplicate check and calls SaveOrUpdate on the DB
        /// path.
        /// </summary>
        void IModel.Save(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to the Save mode: a duplicate check, then ISession.Save on the DB path.
        /// </summary>
        void IModel.Create(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update maps to the Update mode: a duplicate check, then ISession.Update keyed by
        /// ResponsibilitiesPid on the DB path.
        /// </summary>
        void IModel.Update(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Update);
        }

    #endregion

        /// Remarks: object c is HybridDictionary or TableEntity object
        /// Add value to Hash(old objectType), or Add value and custom filter fields from Hash to(new objectType table) 		
        /// bool pCreateMode = true for Create/Save and false for update
        private object CreateFromHash(object c, bool pCreateMode)
        {
            // Only a TblRcrResponsibilities argument is filled; any other object comes back
            // untouched. Values are read from Hash, so Hash must already hold the request.
            if (c is TblRcrResponsibilities)
            {
                TblRcrResponsibilities lTableEntityObject = (TblRcrResponsibilities)c;
                // The only caller passes true, so the key is taken from Hash["RespPid"] in every
                // mode, including Update.
                if (pCreateMode)
                {
                    lTableEntityObject.ResponsibilitiesPid = ValueConverter.Int(Hash["RespPid"]);
                }
                lTableEntityObject.Description = ValueConverter.Str(Hash["Description"]);
                // The company always comes from the logged-in user's CompanyID, never from the
                // request.
                lTableEntityObject.CompanyFid = Users.CompanyID;
            }
            return c;
        }


        /// Remarks: object c is hybridDictionary, it insert/update data from hashtable Hash
        /// Enums.CRUDMode lMode : OverWrite mode for Save
        /// create table column value list
        private void CreateUpdateSave(object c, Enums.CRUDMode lMode)
        {
            // A non-HybridDictionary argument is ignored, leaving the result fields as they were.
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    // The mode travels to the DAO inside Hash, since CheckRecordExist receives
                    // only the dictionary.
                    Hash["CRUDMode"] = lMode;
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Responsibilities");//change dao factory object
                    TblRcrResponsibilities lDbObject = (TblRcrResponsibilities)CreateFromHash(new TblRcrResponsibilities(), true);
                    ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        // The transaction starts before the duplicate check, so an exception
                        // thrown by that check is also caught and rolled back below.
                        transaction = CurrentSession.BeginTransaction();
                        //Duplicate check for save or update
                        if (lMode == Enums.CRUDMode.Save | lMode == Enums.CRUDMode.Update)
                        {
                            // The duplicate check runs only for Save and Update. On a hit the
                            // method returns with Alert before any write or commit.
                            if (lInsertObject.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate data found..";
                                ExcMessage = "Duplicate data found..";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        // OverWrite matches no case in this switch and is handled by the check
                        // after it, so each mode makes exactly one persistence call.
                        switch (lMode)
                        {
                            case Enums.CRUDMode.Save:
                                //Save using ISession
                                CurrentSession.Save(lDbObject);
                                break;
                            case Enums.CRUDMode.Update:
                                //update using ISession
                                CurrentSession.Update(lDbObject, lDbObject.ResponsibilitiesPid);
                                break;
                        }
                        if (lMode == Enums.CRUDMode.OverWrite)
                        {
                            CurrentSession.SaveOrUpdate(lDbObject);
                        }
                        transaction.Commit();
                        // Only Save reports SaveMessage; Update and OverWrite (from IModel.Save)
                        // report UpdateMessage.
                        Message = lMode == Enums.CRUDMode.Save ? ModelMessage.SaveMessage : ModelMessage.UpdateMessage;
                        // This clears any text CheckRecordExist left in ExcMessage during this
                        // call.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the check, the write or the commit rolls back the
                        // transaction and sets Error.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ModelMessage.ErrorMessage;
                        // Example: exception text "X" with inner text "Y" becomes "X" + NewLine +
                        // "Y"; with no inner exception, only the newline follows "X".
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Responsibilities");//change dao factory object
                    // In the AD path, lMode reaches the DAO only through this entry; the branch is
                    // chosen by Hash["Operation"].
                    Hash["CRUDMode"] = lMode;
                    // Both Insert and Update stop with Alert when the DAO reports an existing
                    // record; otherwise they hand the whole Hash to the DAO.
                    if (ValueConverter.Str(Hash["Operation"]) == "Insert")
                    {
                        if (lInsertObject.CheckRecordExist(Hash, out ExcMessage))
                        {
                            //'Duplicate data found!
                            Message = "Duplicate data found..";
                            ExcMessage = "Duplicate data found..";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            DataSource = lInsertObject.InsertData(Hash, out ExcMessage);
                            Message = ModelMessage.SaveMessage;
                            ResultType = Enums.Result.Success;
                            // The insert audit runs only when ExcMessage is exactly string.Empty,
                            // and it takes DataSource, the InsertData result, as the record id.
                            if (ExcMessage == string.Empty)
                            {
                                // The audit arguments come from Hash["KraFid"],
                                // Hash["Description"] and Hash["Weight"], keys that CreateFromHash
                                // does not read.
                                AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["KraFid"]), ValueConverter.Str(Hash["Description"]), ValueConverter.Str(Hash["Weight"]), Enums.CRUDMode.Save, AuditController.AuditTypes.JDBased_Goal);
                            }

                        }
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "Update")
                    {
                        if (lInsertObject.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "Duplicate data found..";
                            ExcMessage = "Duplicate data found..";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            DataSource = lInsertObject.UpdateData(Hash, out ExcMessage);
                            Message = ModelMessage.UpdateMessage;
                            ResultType = Enums.Result.Success;
                            // Unlike Insert, this audit isn't gated on ExcMessage, so it is
                            // written whatever UpdateData reports. Its id comes from
                            // Hash["RespId"], not "RespPid".
                            AuditController.WriteAudit(ValueConverter.Str(Hash["RespId"]), ValueConverter.Str(Hash["KraFid"]), ValueConverter.Str(Hash["Description"]), ValueConverter.Str(Hash["Weight"]), Enums.CRUDMode.Update, AuditController.AuditTypes.JDBased_Goal);
                        }
                    }
                    // A non-empty ExcMessage turns the earlier Success into Error, after any audit
                    // above has already been written.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// Reads branch on TransactionType, then on Operation. The same name, GetResponsibility,
        /// means a DAO query under "AD" and a session load under "DB".
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    // GetResponsibilityByDepartment and GetResponsibility both call SelectData on
                    // DAO_RCR_Responsibilities with the same Hash, so this method handles them
                    // alike.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetResponsibilityByDepartment")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Responsibilities");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetResponsibilityByDepartmentId")
                    {
                        // This branch alone reads through DAO_Resp_Kra.
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_Resp_Kra");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetResponsibility")
                    {
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Responsibilities");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This error check is shared by all three AD reads and reuses the write paths'
                    // error text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    if (ValueConverter.Str(Hash["Operation"]) == "GetResponsibility")
                    {
                        ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                        TblRcrResponsibilities lResult = new TblRcrResponsibilities();
                        try
                        {
                            // This loads the row keyed by Hash["RespPid"] into the passed
                            // instance; failures are reported as Error below.
                            CurrentSession.Load(lResult, ValueConverter.Int(Hash["RespPid"]));
                            DataSource = lResult;
                            // The entity is detached after being placed in DataSource, so later
                            // changes to it are not tracked or flushed by this session.
                            CurrentSession.Evict(lResult);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = "Error, unable to save data: ";
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Only the "AD" path deletes; a "DB" request does nothing.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    Hash["CRUDMode"] = Enums.CRUDMode.Delete;
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lDeleteObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Responsibilities");//change dao factory object
                    //'Check reord exists before delete
                    if (lDeleteObject.CheckRecordExist(Hash, out ExcMessage))
                    {
                        // With CRUDMode set to Delete, a true from CheckRecordExist is treated as
                        // a blocking reference, and nothing is deleted.
                        Message = "Error, unable to delete: Reference found..";
                        ExcMessage = "Error, unable to delete: Reference found..";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int lRetVal = 0;
                    lRetVal = lDeleteObject.DeleteData(Hash, out ExcMessage);
                    // Only a negative return is an error, so a count of 0 still reports
                    // DeleteMessage and Success.
                    if (lRetVal < 0)
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = ModelMessage.DeleteMessage;
                    ResultType = Enums.Result.Success;
                    // The delete audit is written only after a non-negative DeleteData result,
                    // with the id from Hash["RespPid"], empty KRA and description, and a null
                    // weight.
                    AuditController.WriteAudit(ValueConverter.Str(Hash["RespPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.JDBased_Goal);

                }
            }
        }

    }
}
