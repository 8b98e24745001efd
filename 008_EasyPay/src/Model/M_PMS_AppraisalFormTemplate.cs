/*
 * Maintains appraisal form templates. SaveObject inserts or updates a template and writes an audit
 * entry, Load runs lookup queries, and Delete removes a template only when the DAO reports it is
 * not in use. Each entry point acts only on a HybridDictionary whose page request mode is the
 * server mode, and each gets the template DAO from the factory. Results go to the inherited
 * DataSource, Message and ResultType members, and success is judged by the ExcMessage the DAO
 * returns.
 */
using System.Collections.Specialized;
using System.Web;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalFormTemplate : ModelBase, IModel
    {
        #region IModel Members

        public M_PMS_AppraisalFormTemplate()
        {

        }

        /// <summary>
        /// Save, Create and Update differ only in the CRUDMode recorded on the audit entry. The
        /// client parameter key decides between insert and update.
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
        /// Returns the argument unchanged for every input.
        /// </summary>
        private object CopyObject(object c, bool isPkey)
        {
            return c;
        }
        private void SaveObject(object c, Enums.CRUDMode action)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormTemplate);

                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CreateNew)
                    {
                        // CreateNew is the only mode in this model that inserts.
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                        // The new template's audit key is the value returned by the insert. The
                        // reference is built from that same returned key.
                        if (ExcMessage == string.Empty)
                        {
                            //program audittrail
                            Core.AuditController.WriteAudit(
                        ValueConverter.Str(this.DataSource),
                        ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSName_Key]),
                        Enums.PageConstant.RefTable_Header + ValueConverter.Str(this.DataSource),
                        ValueConverter.Str(Hash[Enums.PageConstant.AppraisalDescription_Key]),
                        action,
                        Core.AuditController.AuditTypes.Appraisal_Template);
                        }
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Update)
                    {
                        // Updates take the template id from AppraisalCriteriaSPid_Key for both the
                        // audit key and the reference. For example, an id of 7 gives the key "7"
                        // and the reference RefTable_Header followed by "7".
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Core.AuditController.WriteAudit(
                        ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSPid_Key]),
                        ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSName_Key]),
                        Enums.PageConstant.RefTable_Header + ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSPid_Key]),
                        ValueConverter.Str(Hash[Enums.PageConstant.AppraisalDescription_Key]),
                        action,
                        Core.AuditController.AuditTypes.Appraisal_Template);
                        }
                    }
                    // A mode other than CreateNew or Update makes no DAO call, so this outcome
                    // rests on the ExcMessage already present.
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
        /// All four lookup modes call SelectData. Each branch sets Success, and the check at the
        /// end replaces it with Error when ExcMessage is not empty.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormTemplate);

                    // Retrieve Record
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Process)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_GetCopyTemplate)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CheckName)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_FetchDescAppraisal)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error occurred during data retrieval.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormTemplate);

                    // The usage check runs before the mode is tested, so every delete request
                    // queries it. When the template is not in use but the mode is not
                    // DeleteRecord, nothing is deleted and this call leaves Message and ResultType
                    // unchanged.
                    if (ValueConverter.Bool(mDataAccess.CheckRecordExist(Hash, out ExcMessage)) == false)
                    {


                        if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DeleteRecord)
                        {
                            this.DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Data successfully removed.";
                                ResultType = Enums.Result.Success;

                                // The delete audit records only the template id. The name and
                                // reference are empty strings and the description is null.
                                Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[Enums.PageConstant.AppraisalCriteriaSPid_Key]),
                            "",
                            "",
                            null,
                            Enums.CRUDMode.Delete,
                            Core.AuditController.AuditTypes.Appraisal_Template);
                            }
                            else
                            {
                                Message = "Error occurred during data deleting.";
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                    else
                    {
                        // Reported as Alert, which is kept apart from the Error used when
                        // DeleteData itself leaves a message.
                        Message = "Data is in-used, Unable to remove.";
                        ResultType = Enums.Result.Alert;
                    }
                }
            }
        }
        #endregion
    }
}
