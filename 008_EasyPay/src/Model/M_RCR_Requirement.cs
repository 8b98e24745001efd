/*
 * Routes create, save, update, load and delete requests for requirement records. Each request
 * arrives as a HybridDictionary, and its TransactionType picks the path. "DB" writes or reads an
 * entity through the NHibernate session. "AD" hands the dictionary to a DAO made by ObjectFactory.
 * The three write entry points differ only in the CRUDMode they pass to CreateUpdateSave. Every
 * path first stores the request in the shared Hash field, which CreateFromHash reads, so Hash must
 * be set before CreateFromHash runs. Results come back through DataSource, Message, ExcMessage and
 * ResultType, not return values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are explicit interface implementations, so callers reach them only
    /// through an IModel reference, not through a M_RCR_Requirement-typed one.
    /// </summary>
    public class M_RCR_Requirement : ModelBase, IModel
    {
        public M_RCR_Requirement()
        {
        }
        #region "IModel Members"

        /// <summary>
        /// Save maps to OverWrite. On the DB path that mode skips the duplicate check and calls
        /// SaveOrUpdate, so NHibernate chooses between insert and update.
        /// </summary>
        void IModel.Save(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to the Save mode: a duplicate check, then an insert through ISession.Save.
        /// </summary>
        void IModel.Create(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update runs the duplicate check, then updates the row whose key CreateFromHash took from
        /// Hash["Reqpid"].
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
            // Only a TblRcrRequirement argument is filled; any other object is returned unchanged.
            // Values are read from the Hash field, not from the argument.
            if (c is TblRcrRequirement)
            {
                TblRcrRequirement lTableEntityObject = (TblRcrRequirement)c;
                // The key is copied only in create mode. The one caller here always passes true,
                // so the key comes from Hash["Reqpid"] for Update and OverWrite too.
                if (pCreateMode)
                {
                    lTableEntityObject.RequirementPid = ValueConverter.Int(Hash["Reqpid"]);
                }
                lTableEntityObject.Requirementdescription = ValueConverter.Str(Hash["Reqdescription"]);
                lTableEntityObject.Keywords = ValueConverter.Str(Hash["Keywords"]);
                // The company comes from Users.CompanyID and not from Hash, so a company value in
                // the request has no effect on the entity.
                lTableEntityObject.CompanyFid = Users.CompanyID;
            }
            return c;
        }


        /// Remarks: object c is hybridDictionary, it insert/update data from hashtable Hash
        /// Enums.CRUDMode lMode : OverWrite mode for Save
        /// create table column value list
        private void CreateUpdateSave(object c, Enums.CRUDMode lMode)
        {
            // An argument that isn't a HybridDictionary is ignored, and the result fields keep
            // whatever they already held.
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                // A TransactionType other than "DB" or "AD" matches neither branch, and nothing is
                // written.
                if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    // The mode is put into Hash before the DAO receives the dictionary, so
                    // CheckRecordExist gets it along with the other fields.
                    Hash["CRUDMode"] = lMode;
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");//change dao factory object
                    TblRcrRequirement lDbObject = (TblRcrRequirement)CreateFromHash(new TblRcrRequirement(), true);
                    // The session is neither opened nor closed here; it is taken from
                    // NHibernateHttpModule.
                    ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = CurrentSession.BeginTransaction();
                        //Duplicate check for save or update
                        if (lMode == Enums.CRUDMode.Save | lMode == Enums.CRUDMode.Update)
                        {
                            // On a duplicate the method returns with Alert before any Save, Update
                            // or Commit runs.
                            if (lInsertObject.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate data found..";
                                ExcMessage = "Duplicate data found..";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        // OverWrite matches no case here and is handled by the separate check
                        // below, so exactly one persistence call runs for each of the three modes.
                        switch (lMode)
                        {
                            case Enums.CRUDMode.Save:
                                //Save using ISession
                                CurrentSession.Save(lDbObject);
                                break;
                            // Update attaches the freshly built entity to the session under the
                            // key in RequirementPid; the stored row is not read first.
                            case Enums.CRUDMode.Update:
                                //update using ISession
                                CurrentSession.Update(lDbObject, lDbObject.RequirementPid);
                                break;
                        }
                        if (lMode == Enums.CRUDMode.OverWrite)
                        {
                            CurrentSession.SaveOrUpdate(lDbObject);
                        }
                        transaction.Commit();
                        // Only Save reports SaveMessage. Update and OverWrite both report
                        // UpdateMessage, so IModel.Save, which passes OverWrite, shows
                        // UpdateMessage.
                        Message = lMode == Enums.CRUDMode.Save ? ModelMessage.SaveMessage : ModelMessage.UpdateMessage;
                        // ExcMessage is cleared because CheckRecordExist wrote to it earlier in
                        // this call.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // An exception from the duplicate check, the write or the commit lands
                        // here, and the transaction is rolled back.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ModelMessage.ErrorMessage;
                        // For example, exception text "A" with inner text "B" gives "A", then
                        // AppManager.NewLine, then "B". Without an inner exception the text ends
                        // after the newline.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");//change dao factory object
                    // On the AD path, lMode reaches the DAO only through this Hash entry. The
                    // branch below is chosen by Hash["Operation"], not by the mode.
                    Hash["CRUDMode"] = lMode;
                    // Insert and Update both stop with Alert when the DAO reports an existing row.
                    // Otherwise they pass the whole Hash to the DAO.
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
                            // DataSource takes whatever InsertData returns. Success is set now,
                            // and the ExcMessage check at the end can still override it.
                            DataSource = lInsertObject.InsertData(Hash, out ExcMessage);
                            Message = ModelMessage.SaveMessage;
                            ResultType = Enums.Result.Success;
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
                            // This follows the same flow as Insert, but calls UpdateData and
                            // reports UpdateMessage.
                            DataSource = lInsertObject.UpdateData(Hash, out ExcMessage);
                            Message = ModelMessage.UpdateMessage;
                            ResultType = Enums.Result.Success;

                        }
                    }
                    // A non-empty ExcMessage from the DAO turns the result into Error, while
                    // DataSource keeps the DAO's return value. If Operation matched neither
                    // branch, this tests ExcMessage as it already stood.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// Reads use the same TransactionType split. On "AD", the Operation name picks which DAO
        /// receives the whole Hash.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    // GetRequirement, GetRequirementById, GetReqRecruit and
                    // RequirementExcelBulkInsert all call SelectData on DAO_RCR_Requirement with
                    // the same Hash, so this method treats them identically. Only
                    // GetRequirementType uses DAO_Req_Recruit.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetRequirement")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetRequirementType")
                    {
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_Req_Recruit");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetRequirementById")
                    {
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "GetReqRecruit")
                    {
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Operation"]) == "RequirementExcelBulkInsert")
                    {
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This error check is shared by every AD operation above. It reuses the write
                    // paths' message text, even for reads.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    // The only DB read is GetRequirementById. Its key comes from Hash["pid"], not
                    // from the "Reqpid" key used on writes.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetRequirementById")
                    {
                        ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                        TblRcrRequirement lResult = new TblRcrRequirement();
                        try
                        {
                            // Load fills the passed instance with the row for that key. Any
                            // failure is caught below and reported as Error.
                            CurrentSession.Load(lResult, ValueConverter.Int(Hash["pid"]));
                            DataSource = lResult;
                            // Evict detaches the entity after it is stored in DataSource, so this
                            // session no longer tracks or flushes later changes to it.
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
        /// Only the "AD" path is handled; a "DB" delete request does nothing.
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
                    DAO.IDao lDeleteObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Requirement");//change dao factory object
                    //'Check reord exists before delete
                    if (lDeleteObject.CheckRecordExist(Hash, out ExcMessage))
                    {
                        // Here a true result from CheckRecordExist is reported as a reference that
                        // blocks deletion, not as a duplicate.
                        Message = "Error, unable to delete: Reference found..";
                        ExcMessage = "Error, unable to delete: Reference found..";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int lRetVal = 0;
                    lRetVal = lDeleteObject.DeleteData(Hash, out ExcMessage);
                    // Only a negative count counts as an error. A DeleteData result of 0 falls
                    // through to DeleteMessage and Success.
                    if (lRetVal < 0)
                    {
                        Message = "Error, unable to save data: ";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = ModelMessage.DeleteMessage;
                    ResultType = Enums.Result.Success;


                }
            }
        }

    }
}
