/*
 * Routes appraisal form detail requests to the detail data-access object and records the outcome
 * in the inherited DataSource, Message and ResultType members. Each public entry point acts only
 * when its argument is a HybridDictionary whose page request mode equals the server mode;
 * otherwise it returns and changes nothing. The value under the client parameter key then picks
 * the operation, so that key decides between insert, update and delete, not the IModel method that
 * was called. Copy saves and record deletes also write an audit entry, but only after the
 * data-access call leaves ExcMessage exactly empty.
 */
using System.Collections.Specialized;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Model for appraisal form detail lines. Each call stores the caller's dictionary in Hash by
    /// casting it, so Hash and the caller share the same dictionary object.
    /// </summary>
    public class M_PMS_AppraisalFormDetails : ModelBase, IModel
    {
        #region IModel Members

        public M_PMS_AppraisalFormDetails()
        {

        }

        /// <summary>
        /// Save, Create and Update differ only in the CRUDMode they pass on, which is OverWrite,
        /// Save and Update. SaveObject uses that value only as the action on audit entries; the
        /// client parameter key alone chooses InsertData or UpdateData.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveObject(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveObject(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveObject(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns its argument unchanged for every input, including null, and ignores isPkey.
        /// </summary>
        private object CopyObject(object c, bool isPkey)
        {
            return c;
        }
        /// <summary>
        /// The request mode and the client mode are both compared as exact strings. A client mode
        /// not listed below makes no DAO call and leaves DataSource as it was, so the outcome check
        /// at the end reads whatever ExcMessage already held.
        /// </summary>
        private void SaveObject(object c, Enums.CRUDMode action)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    // The DAO comes from the factory under the detail name and is cast to IDao. A
                    // factory result that does not implement IDao throws InvalidCastException
                    // here, before any mode is tested.
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDetails);

                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CreateNew)
                    {
                        // CreateNew and CopyNew both insert, but only CopyNew is followed by an
                        // audit entry.
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Update)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CopyNew)
                    {
                        // For a copied insert, the audit key is the insert's return value
                        // converted to a string, not a value read from the dictionary. The
                        // reference is RefTable_Header followed by the header id; for example, a
                        // header id of 12 gives RefTable_Header then "12".
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                        // Auditing follows only an insert that left ExcMessage exactly equal to
                        // string.Empty.
                        if (ExcMessage == string.Empty)
                        {
                            //program audittrail
                            Core.AuditController.WriteAudit(
                            ValueConverter.Str(this.DataSource),
                            ValueConverter.Str(Hash[Enums.PageConstant.DetailAppraisalName_Key]),
                            Enums.PageConstant.RefTable_Header + ValueConverter.Str(Hash[Enums.PageConstant.HMainPid_Key]),
                            ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSPid_Key]),
                            action,
                            Core.AuditController.AuditTypes.Appraisal_Form_Details_Template);
                        }
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CopyOverwrite)
                    {
                        // Overwriting a copy updates the existing row, and the audit takes its key
                        // from DetailAppraisalPid_Key rather than from DataSource.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[Enums.PageConstant.DetailAppraisalPid_Key]),
                            ValueConverter.Str(Hash[Enums.PageConstant.DetailAppraisalName_Key]),
                            Enums.PageConstant.RefTable_Header + ValueConverter.Str(Hash[Enums.PageConstant.HMainPid_Key]),
                            ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSPid_Key]),
                            action,
                            Core.AuditController.AuditTypes.Appraisal_Form_Details_Template);
                        }
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_LineOverWrite)
                    {
                        // Line overwrite updates the row and writes no audit entry.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }
                    // One outcome check covers every save mode. Success or Error depends only on
                    // the ExcMessage left by the DAO call that ran.
                    if (ExcMessage == string.Empty)
                    {
                        Message = "Data saved successfully.";
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = "Error occurred during data saving.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }

                }
            }

        }

        /// <summary>
        /// Load uses SelectData for every listed mode except BulkCopy, so the shape of DataSource
        /// depends on the mode. Each branch sets Success first, and the check at the end downgrades
        /// it to Error.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDetails);

                    // Retrieve Record
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Exisit ||
                        ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_AddNew ||
                        ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_PopUp)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ExcelTemplate)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_AppraisalForm)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_BulkCopy)
                    {
                        // BulkCopy is the only load mode in this model that asks for a data set.
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_LoadAppraisalCriteria)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_AddNewCriteria)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ExisitCriteria)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ExistKPICriteria)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // This test uses IsEmpty instead of an exact match with string.Empty. Message
                    // is written only on failure, so a successful load keeps any earlier Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error occurred during data retrieval.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete handles two modes. DeleteRecord checks usage first and writes an audit entry;
        /// DeleteLine deletes at once, with no usage check and no audit.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDetails);


                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DeleteRecord)
                    {
                        // The delete runs only when CheckRecordExist returns false. A true result
                        // refuses the delete and removes nothing. When the delete does run,
                        // DeleteData overwrites the ExcMessage set by the check.
                        if (mDataAccess.CheckRecordExist(Hash, out ExcMessage) == false)
                        {
                            this.DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Data successfully removed.";
                                ResultType = Enums.Result.Success;

                                // The delete audit carries only the detail id. The name and
                                // reference are empty strings and the description is null.
                                Core.AuditController.WriteAudit(ValueConverter.Str(Hash[Enums.PageConstant.DetailAppraisalPid_Key]), "", "", null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Appraisal_Form_Details_Template);
                            }
                            else
                            {
                                Message = "Error occurred during data deleting.";
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // A record that is in use yields Alert, which is kept apart from the
                            // Error reported when DeleteData itself fails.
                            Message = "ID is In-Used. You are unable to remove it.";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DeleteLine)
                    {
                        // Line deletes skip the usage check.
                        DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Data successfully removed.";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error occurred during data deleting.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion      
    }
}
