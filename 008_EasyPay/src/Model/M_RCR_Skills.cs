/*
 * Handles skill records sent as a HybridDictionary. Writes take only the "DB" path: CreateFromHash
 * builds a TblRcrSkill from the shared Hash field, linked to a specialisation by key.
 * CreateUpdateSave then runs a duplicate check and persists the skill in an NHibernate
 * transaction. "AD" reads and deletes pass the dictionary to the DAO_RCR_Skills object from
 * ObjectFactory, and a "DB" read loads one skill by key and detaches it. Results are reported
 * through DataSource, Message, ExcMessage and ResultType.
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
    /// The IModel members are explicit interface implementations, so they are reachable only
    /// through an IModel reference.
    /// </summary>
    public class M_RCR_Skills:ModelBase, IModel
    {
        public M_RCR_Skills()
        {
        }

        #region IModel Members

        /// <summary>
        /// Save maps to OverWrite, which skips the duplicate check and uses SaveOrUpdate.
        /// </summary>
        void IModel.Save(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to the Save mode: a duplicate check, then ISession.Save.
        /// </summary>
        void IModel.Create(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update maps to the Update mode: a duplicate check, then ISession.Update keyed by
        /// SkillPid.
        /// </summary>
        void IModel.Update(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Update);
        }

        #endregion

        object CreateFromHash(object c, bool pCreateMode)
        {
            // Only a TblRcrSkill argument is filled, from Hash, which must already hold the
            // request; any other object is returned unchanged.
            if (c is TblRcrSkill)
            {
                TblRcrSkill lTableEntityObject = (TblRcrSkill)c;
                // The only caller passes true, so SkillPid is read from Hash["skillpid"] in every
                // mode.
                if (pCreateMode)
                {
                    lTableEntityObject.SkillPid = ValueConverter.Int(Hash["skillpid"]);
                }
                lTableEntityObject.Skilldisplayname = ValueConverter.Str(Hash["skilldisplayname"]);
                // The company is taken from the logged-in user, not from the request.
                lTableEntityObject.CompanyFid = Users.CompanyID;
                // The master skill link is always cleared on writes built here.
                lTableEntityObject.MasterSkillFid = null;
                // A new specialisation object carrying only its key from Hash["specializationid"]
                // serves as the link. No other specialisation field is set.
                TblRcrSpecialisation lTableSpecializationFid = new TblRcrSpecialisation();
                lTableSpecializationFid.SpecialisationPid = ValueConverter.Int(Hash["specializationid"]);
                lTableEntityObject.SpecialisationFid = lTableSpecializationFid;
            }
            return c;
        }

        private void CreateUpdateSave(object c, Enums.CRUDMode lMode)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                // Only "DB" writes are handled; an "AD" Save, Create or Update does nothing in
                // this class.
                if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    // The mode is stored in Hash before the DAO sees it, since CheckRecordExist
                    // receives only the dictionary.
                    Hash["CRUDMode"] = lMode;
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");//change dao factory object
                    TblRcrSkill lDbObject = (TblRcrSkill)CreateFromHash(new TblRcrSkill(), true);
                    ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = CurrentSession.BeginTransaction();
                        //Duplicate check for save or update
                        if (lMode == Enums.CRUDMode.Save | lMode == Enums.CRUDMode.Update)
                        {
                            // Save and Update return with Alert on a duplicate before anything is
                            // written or committed; OverWrite skips this check.
                            if (lInsertObject.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "Duplicate data found..";
                                ExcMessage = "Duplicate data found..";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        // OverWrite matches no case and is handled by the check after the switch,
                        // so each mode makes one persistence call.
                        switch (lMode)
                        {
                            case Enums.CRUDMode.Save:
                                //Save using ISession
                                CurrentSession.Save(lDbObject);
                                break;
                            case Enums.CRUDMode.Update:
                                //update using ISession
                                CurrentSession.Update(lDbObject, lDbObject.SkillPid);
                                break;
                        }
                        if (lMode == Enums.CRUDMode.OverWrite)
                        {
                            CurrentSession.SaveOrUpdate(lDbObject);
                        }
                        transaction.Commit();
                        // Only Save reports SaveMessage, so IModel.Save (OverWrite) and
                        // IModel.Update both report UpdateMessage.
                        Message = lMode == Enums.CRUDMode.Save ? ModelMessage.SaveMessage : ModelMessage.UpdateMessage;
                        // This clears any text CheckRecordExist left in ExcMessage earlier in the
                        // call.
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // A failure in the check, the write or the commit rolls back the
                        // transaction and sets Error.
                        transaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = ModelMessage.ErrorMessage;
                        // Example: "X" with inner "Y" gives "X", AppManager.NewLine, "Y"; without
                        // an inner exception, nothing follows the newline.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                // The four operation checks below are separate ifs, not else-ifs. Since Operation
                // holds one value, at most one runs, and each returns on its own error.
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    // GetSkill, GetSkillByMaster, GetSkillById and GetSkillBySpecialization all
                    // call SelectData on DAO_RCR_Skills with the same Hash, so this method treats
                    // them identically.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetSkill")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    if (ValueConverter.Str(Hash["Operation"]) == "GetSkillByMaster")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    if (ValueConverter.Str(Hash["Operation"]) == "GetSkillById")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                    if (ValueConverter.Str(Hash["Operation"]) == "GetSkillBySpecialization")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                }
                else if (ValueConverter.Str(Hash["TransactionType"]) == "DB")
                {
                    // The only DB read is GetSkillById, keyed by Hash["skillpid"], the same key
                    // CreateFromHash uses.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetSkillById")
                    {
                        ISession CurrentSession = NHibernateHttpModule.CurrentSession;
                        TblRcrSkill lResult = new TblRcrSkill();
                        try
                        {
                            // Load fills the passed instance; if the load throws, the catch below
                            // reports Error.
                            CurrentSession.Load(lResult, ValueConverter.Int(Hash["skillpid"]));
                            DataSource = lResult;
                            // Evict detaches the loaded skill after it goes into DataSource, so
                            // later edits to it aren't tracked by this session.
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

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                // Only the "AD" path deletes; a "DB" request does nothing.
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    Hash["CRUDMode"] = Enums.CRUDMode.Delete;
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lDeleteObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Skills");//change dao factory object
                    //'Check reord exists before delete
                    if (lDeleteObject.CheckRecordExist(Hash, out ExcMessage))
                    {
                        // With CRUDMode Delete in Hash, a true from CheckRecordExist is reported
                        // as a blocking reference, and DeleteData is not called.
                        Message = "Error, unable to delete: Reference found..";
                        ExcMessage = "Error, unable to delete: Reference found..";
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int lRetVal = 0;
                    lRetVal = lDeleteObject.DeleteData(Hash, out ExcMessage);
                    // Only a negative result counts as failure; a return of 0 still reports
                    // DeleteMessage and Success.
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
