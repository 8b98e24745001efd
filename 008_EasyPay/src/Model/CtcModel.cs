/*
 * Routes CTC table-maintenance requests that arrive as a HybridDictionary either to CTCProcess or
 * to DAO objects built by ObjectFactory, and reports the outcome through the ModelBase fields
 * Hash, DataSource, ExcMessage, Message and ResultType. Save, Create and Update all go through
 * ORDAO_SaveOrUpdate and differ only in the CRUD mode, which reaches nothing but the audit record.
 * Load reads through one of two DAO classes, depending on the operation type. Delete does nothing.
 * Each entry point ignores input that is not a HybridDictionary, or whose MODEL_SERVICE is not
 * TablesMaintenanceService, and leaves the result fields as they were.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlTypes;
using System.IO;
using NHibernate;
using NHibernate.Criterion;

using Conversion;
using EasyPayDomain;

using EasyPay.Core;
using Enums = EasyPay.Enums;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// The model object to build, configure and generate CTC data
    /// and to query the CTC module configuration.
    /// </summary>
    public class CtcModel : ModelBase, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CtcModel()
        { }

        #region IModel members
        /// <summary>
        /// Save CTC Information.
        /// <param name="c">The parameters to be saved</param>
        /// </summary>
        void IModel.Save(object c)
        {
            // OverWrite mode; the hash's operation type, not this mode, chooses what
            // ORDAO_SaveOrUpdate does.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create CTC Information.
        /// <param name="c">The parameters to be saved</param>
        /// </summary>
        void IModel.Create(object c)
        {
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update CTC Information.
        /// <param name="c">The parameters to be updated</param>
        /// </summary>
        void IModel.Update(object c)
        {
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns the given object unchanged.
        /// </summary>
        /// <param name="c">Hashtable</param>
        /// <param name="isNewRecord">Object is New or Need to load from DB.</param>
        /// <returns>the given object</returns>
        private object ORDAO_MapAttribute(object c, bool isNewRecord)
        {
            // Hands back the argument as it came; no hash values are copied onto it.
            return c;
        }

        /// <summary>
        /// Process the CTC operation.
        /// <param name="c">The parameters of the operation</param>
        /// </summary>
        private void ORDAO_SaveOrUpdate(object c, Enums.CRUDMode e)
        {
            // For non-dictionary input no field is assigned, so Message and ResultType keep their
            // earlier values.
            if (c is HybridDictionary)
            {
                // The caller's dictionary is kept by reference, so the keys changed below
                // (OPERATION_TYPE, V1) are also changed for the caller.
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    // The GetStringData calls and a failed InsertData write to this variable, and
                    // it alone decides the final result below.
                    string message = string.Empty;

                    // Build only runs CTCProcess; message stays empty, so it ends as Success.
                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationBuild)
                    {
                        this.DataSource = CTCProcess.StartProcessing(this.Hash);
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationConfig)
                    {
                        // The processing result is put under V1 before the hash goes to
                        // InsertData.
                        this.DataSource = CTCProcess.StartProcessing(this.Hash);

                        IDao oDAO_CTC2 = (IDao)ObjectFactory.CreateObject(classNames.DAO_CTC2);
                        this.Hash[ModelService.OPERATION_TYPE] = Operation.OperationConfig;
                        this.Hash[CommonDBConst.iKEY] = this.Hash[CommonDBConst.iKEY];
                        this.Hash[CommonDBConst.V1] = this.DataSource;

                        // InsertData reports its error in ExcMessage, not in message; it reaches
                        // the outcome only through the copy after the two GetStringData calls.
                        this.DataSource = oDAO_CTC2.InsertData(this.Hash, out this.ExcMessage);                        

                        //Del CTC Download Modules
                        this.Hash[ModelService.OPERATION_TYPE] = Operation.OperationDelete;
                        // The delete and add steps reuse one hash by switching OPERATION_TYPE;
                        // each call overwrites message, so only the add step's text survives to
                        // the checks below.
                        oDAO_CTC2.GetStringData(this.Hash, out message);

                        //Insert CTC Download Modules
                        this.Hash[ModelService.OPERATION_TYPE] = Operation.OperationAdd;
                        oDAO_CTC2.GetStringData(this.Hash, out message);
                        // The insert error is used only when the add step returned no message of
                        // its own.
                        if (message == String.Empty && !string.IsNullOrEmpty(this.ExcMessage))
                            message = this.ExcMessage;
                        
                        // Audits are written only when the insert reported no error, one for each
                        // non-empty comma-separated entry in iKEY; for example, iKEY "A,,B" gives
                        // two audits, for A and B.
                        if (this.ExcMessage == String.Empty)
                        {
                            string[] sCTC_values = ValueConverter.Str(this.Hash[CommonDBConst.iKEY]).Split(',');

                            for (int i = 0; i < sCTC_values.Length; i++)
                            {
                                if (string.Empty != sCTC_values[i])
                                {
                                    // Single quotes in the module id are doubled before it is
                                    // placed inside the quoted condition text.
                                    AuditController.WriteAuditWithFromCondn(
                                                         Message_Constants.AuditForm + "TABLECTC204",
                                                         Message_Constants.ReasonForUpdate,
                                                         StringTable.ResolveString(146624547),
                                                         ValueConverter.Str(this.Hash[CommonDBConst.PID]),
                                                         e,
                                                         AuditController.AuditTypes.System_Download_Module_Configuration,
                                                         String.Empty,
                                                         "\"ModuleID\" = '" + sCTC_values[i].Replace("'", "''") + "\' AND \"SystemID\" = " + ValueConverter.Int(this.Hash[CommonDBConst.PID]) + "AND CompanyFId = " + Users.CompanyID);
                                }
                            }
                        }
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationGenCTCFile || ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationDownload)
                    {
                        // GenCTCFile and Download, like Build, only run CTCProcess and finish as
                        // Success.
                        this.DataSource = CTCProcess.StartProcessing(this.Hash);
                    }

                    //Determine whether the operation is success or failed.
                    if (message == String.Empty)
                    {
                        // ExcMessage is set to the empty message, so a success leaves no error
                        // text, not even text from an earlier call on this instance.
                        Message = Message_Constants.AuditInsertSuccessful;
                        this.ExcMessage = message;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // The DAO or insert text kept in message becomes ExcMessage, so the caller
                        // can show it.
                        Message = "OP_UNSUCCESSFULY";
                        this.ExcMessage = message;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Select CTC Information.
        /// <param name="c">The selection parameters</param>
        /// </summary>
        void IModel.Load(object c)
        {
            // Load sets ResultType to Success whatever error text the DAO put in ExcMessage.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                //If MODEL_SERVICE is TablesMaintenanceService
                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    // The first DAO serves both record lists and the Build list.
                    IDao oDAO_CTC = (IDao)ObjectFactory.CreateObject(classNames.DAO_CTC);

                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationSelectAllRecord)
                    {
                        this.DataSource = oDAO_CTC.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationSelectedRecord)
                    {
                        this.DataSource = oDAO_CTC.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationConfig)
                    {
                        // Config reads through DAO_CTC2, the same class whose InsertData and
                        // GetStringData store the configuration in ORDAO_SaveOrUpdate.
                        IDao oDAO_CTC2 = (IDao)ObjectFactory.CreateObject(classNames.DAO_CTC2);

                        this.DataSource = oDAO_CTC2.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationBuild)
                    {
                        // Build returns the same SelectData result as SelectAllRecord, from the
                        // first DAO.
                        this.DataSource = oDAO_CTC.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                }         
            }
        }

        /// <summary>
        /// Delete is not supported for CTC.
        /// <param name="c">The parameters of the operation</param>
        /// </summary>
        void IModel.Delete(object c)
        {
          
        }
        #endregion
    }
}
