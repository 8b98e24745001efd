/*
 * Carries out timesheet configuration requests, sent as a HybridDictionary, through the DAO
 * registered under M_TS_TimeSheetConfig, and logs successful writes to the audit trail. Save,
 * Create and Update share InsertUpdate and pass only their CRUDMode on to the audit call, while
 * the entry "Mode" picks insert, update or status change. Load accepts a fixed list of query
 * modes, and Delete handles two delete modes. Outcomes are left in the inherited DataSource,
 * Message and ResultType, and nothing changes unless the argument is a HybridDictionary whose
 * "DBOperation" is "Insert_Update".
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    ///Function           : Create Model class for Time Sheet Configuration
    /// </summary>
    public class M_TS_TimeSheetConfig : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// Function For class Constructor
        /// </summary>
        public M_TS_TimeSheetConfig() { ;}
        #endregion
        #region "Save function"
        /// <summary>
        /// Function For Save Mode
        /// </summary>
        void IModel.Save(object c)
        {

            // Audit entries written from this path are labelled OverWrite.
            InsertUpdate(c, Enums.CRUDMode.OverWrite);
        }
        #endregion

        #region "Create function"
        /// <summary>
        /// Function For Creating Time Sheet Configuration
        /// </summary>
        void IModel.Create(object c)
        {             
            InsertUpdate(c, Enums.CRUDMode.Save);

        }
        #endregion

        #region "Update function"
        /// <summary>
        /// Function For update Time Sheet Configuration
        /// </summary>
        void IModel.Update(object c)
        {

            InsertUpdate(c, Enums.CRUDMode.Update);

        }
        #endregion

        #region "InsertUpdate function"
        /// <summary>
        /// Function for Insert/Update Action Performed on Time Sheet Configuration
        /// </summary>
        private void InsertUpdate(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_TimeSheetConfig"));

                    // Mode, not e, chooses the DAO call; with no matching Mode, only the error
                    // check at the end runs.
                    if (ValueConverter.Str(Hash["Mode"]) == "Save")
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            // The inserted record, as the DAO returned it and converted to a
                            // string, is what the audit stores.
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Time_Sheet_Configuration);
                        }
                        // This is set regardless of the DAO outcome; the error check below
                        // replaces it when ExcMessage is not empty.
                        Message = Resources.Messages.SaveSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update")
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]),
                                ValueConverter.Str(Hash["LoginID"]),
                                ValueConverter.Str(Hash["IpInformation"]),
                                null, e,
                                EasyPay.Core.AuditController.AuditTypes.Time_Sheet_Configuration);
                        }
                        Message = Resources.Messages.UpdateSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "StatusChange")
                    {
                        // A status change is audited under the mail-setting type and, unlike
                        // Update, includes the AfterData snapshot.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]),
                                 ValueConverter.Str(Hash["LoginID"]),
                                 ValueConverter.Str(Hash["IpInformation"]),
                                 ValueConverter.Str(Hash["AfterData"]),
                                e,
                                EasyPay.Core.AuditController.AuditTypes.Time_Sheet_Mail_Setting);
                        }
                        Message = Resources.Messages.UpdateSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    // This single check turns a DAO error from any of the three branches into an
                    // Error result carrying the DAO's own text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region "Load Function"
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_TimeSheetConfig"));
                    // Only these seven query names reach SelectData, and they are compared
                    // exactly; any other Mode runs no query, but the check below still reads
                    // ExcMessage.
                    if (ValueConverter.Str(Hash["Mode"]) == "LoadTimeSheetDetailsByProject" 
                        || ValueConverter.Str(Hash["Mode"]) == "CheckForSubmission" 
                        || ValueConverter.Str(Hash["Mode"]) == "CheckForSubmissionTimeSheetSubmission"
                        || ValueConverter.Str(Hash["Mode"]) == "LoadActionType" 
                        || ValueConverter.Str(Hash["Mode"]) == "GetAllActivityList" 
                        || ValueConverter.Str(Hash["Mode"]) == "Timesheet_Trigger_Mail_Series"
                        || ValueConverter.Str(Hash["Mode"]) == "LoadSyatem_Alert_Option")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage); 
                        ResultType = Enums.Result.Success;
                    }
                    

                    // A failed query reports the generic LoadError rather than the DAO's message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Messages.LoadError;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion

        #region "Delete Function"
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_TimeSheetConfig"));
                    // Delete_Data removes without an audit entry, while
                    // Delete_Timesheet_Trigger_Mail audits the BeforeData snapshot under the
                    // configuration type.
                    if (ValueConverter.Str(Hash["Mode"]) == "Delete_Data")
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Delete_Timesheet_Trigger_Mail")
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Time_Sheet_Configuration);
                        }
                    } 
                    // For both modes, success needs ExcMessage to equal string.Empty; otherwise
                    // the DAO's text is shown. Any other Mode still reaches this check without a
                    // DAO call.
                    if (ExcMessage == string.Empty)
                    {
                        Message = Resources.Messages.DeleteSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
