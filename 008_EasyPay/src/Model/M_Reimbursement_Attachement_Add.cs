/*
 * Persists, reads and deletes reimbursement attachment records, taking every input from a
 * HybridDictionary. Its classname entry picks either direct NHibernate work on TblAttachment or a
 * DAO built by ObjectFactory, and its FunctionName entry picks the operation. Create, Update and
 * Save all go through transactionalfunction with a CRUD mode. On the NHibernate path, FillDomain
 * copies dictionary values into domain objects, which are then written in one transaction. Each
 * method first stores the dictionary in the inherited Hash, and callers read the inherited
 * DataSource, Message, ExcMessage and ResultType afterwards. Input that is not a HybridDictionary
 * is ignored and no result field changes.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.VisualBasic;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_Reimbursement_Attachement_Add .
    /// </summary>
    public class M_Reimbursement_Attachement_Add : ModelBase, IModel
    {
        public M_Reimbursement_Attachement_Add()
        {
        }

        #region IModel interface functions


        /// <summary>
        /// Save maps to OverWrite mode, which ends in session.SaveOrUpdate, so NHibernate chooses
        /// insert or update from the entity's identifier.
        /// </summary>
        void IModel.Save(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to Save mode, which issues session.Save, an insert, and later selects
        /// S_Save_success as the message.
        /// </summary>
        void IModel.Create(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update mode calls session.Update with the id FillDomain took from the dictionary.
        /// </summary>
        void IModel.Update(object obj)
        {
            transactionalfunction(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies request values from Hash into a TblAttachment or a TblAttachmentstore and returns
        /// the same instance. Any other type comes back untouched. When createnew is true, the
        /// primary key is also taken from the dictionary. The company always comes from
        /// Users.CompanyID, never from the dictionary.
        /// </summary>
        private object FillDomain(object obj, bool createnew)
        {
            if (obj is TblAttachment)
            {
                TblAttachment atta = (TblAttachment)obj;
                // The attachment key comes from modelRequestedId; with createnew false the object
                // keeps whatever key it already holds.
                if (createnew) atta.AttachmentPid = ValueConverter.Int(Hash[AppDictionaryNames.modelRequestedId]);
                atta.CompanyFid = Users.CompanyID;
                // Only the id is set on the referenced employee object; no employee row is loaded
                // here.
                atta.EmployeeFid.EmployeePid = ValueConverter.Int(Hash[AppDictionaryNames.AttachmentsGroup_Employee_Id]);
                atta.Attachmentname = ValueConverter.Str(Hash[AppDictionaryNames.AttachmentsGroup_filename]);
                atta.Attachmentdescription = ValueConverter.Str(Hash[AppDictionaryNames.AttachmentsGroup_description]);
                // This flag decides later, in transactionalfunction, whether a TblAttachmentstore
                // row holding the file bytes is also written.
                atta.Isemebededindb = ValueConverter.Bool(Hash[AppDictionaryNames.AttachmentsGroup_Isemebededindb]);
                
                atta.Attachmentfilepath = ValueConverter.Str(Hash[AppDictionaryNames.AttachmentsGroup_filepath]);
            }

            else if (obj is TblAttachmentstore)
            {
                TblAttachmentstore atta = (TblAttachmentstore)obj;
                // The store key comes from its own entry, AttachmentsGroup_Store_group_id, not
                // from modelRequestedId.
                if (createnew) atta.AttachmentstorePid = ValueConverter.Int(Hash[AppDictionaryNames.AttachmentsGroup_Store_group_id]);
                atta.CompanyFid = Users.CompanyID;
                atta.AttachmentFid.AttachmentPid = ValueConverter.Int(Hash[AppDictionaryNames.AttachmentsGroup_id]);
                // This is a direct cast, so the entry must hold a byte array or null; anything
                // else throws InvalidCastException, which inside transactionalfunction reaches the
                // catch that rolls back.
                atta.Attachmentstored = (byte[])(Hash[AppDictionaryNames.AttachmentsGroup_Byte]);
                
            }

            return obj;
        }


        /// <summary>
        /// Performs the writes for Create, Update and Save. CReq picks the NHibernate call, while
        /// classname and FunctionName pick the path. On the TblAttachment path, only FunctionName
        /// fun_Save does anything in every mode, so an update request also carries fun_Save.
        /// </summary>
        private void transactionalfunction(object obj, Enums.CRUDMode CReq)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 
                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnTblAttachement)
                {
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        // The object is built before the try block, so an exception from
                        // FillDomain reaches the caller instead of becoming an Error result.
                        TblAttachment attacment = (TblAttachment)FillDomain(new TblAttachment(), true);
                        // Uses the session NHibernateHttpModule exposes as CurrentSession; this
                        // class neither opens nor closes it.
                        ISession session = NHibernateHttpModule.CurrentSession;
                        ITransaction tx = null;
                        try
                        {

                            tx = session.BeginTransaction();
                            // Exactly one of the three write calls runs for a given mode. Save
                            // inserts, Update attaches the object under its id, and OverWrite lets
                            // NHibernate decide.
                            if (CReq == Enums.CRUDMode.Save)//insertion
                            {
                                session.Save(attacment);
                            }
                            else if (CReq == Enums.CRUDMode.Update)
                            {
                                session.Update(attacment, attacment.AttachmentPid);
                            }

                            if (CReq == Enums.CRUDMode.OverWrite)
                            {
                                session.SaveOrUpdate(attacment);
                            }
                            // The bytes row is written only for attachments flagged as embedded,
                            // inside the same transaction, so both rows commit or roll back
                            // together.
                            if (attacment.Isemebededindb)
                            {
                                TblAttachmentstore attacment_store = (TblAttachmentstore)FillDomain(new TblAttachmentstore(), true);
                                // Replaces the AttachmentsGroup_id value FillDomain set, so the
                                // store row refers to the attachment written just above, using the
                                // identifier that object now carries.
                                attacment_store.AttachmentFid.AttachmentPid = attacment.AttachmentPid;
                                if (CReq == Enums.CRUDMode.Save)//insertion
                                {
                                    session.Save(attacment_store);
                                }
                                else if (CReq == Enums.CRUDMode.Update)
                                {
                                    session.Update(attacment_store, attacment_store.AttachmentstorePid);
                                }

                                if (CReq == Enums.CRUDMode.OverWrite)
                                {
                                    session.SaveOrUpdate(attacment_store);
                                }
                            }
                            tx.Commit();
                            // Any mode other than Save, including OverWrite, reports
                            // S_Edit_success.
                            Message = CReq == Enums.CRUDMode.Save ? AppMessages.S_Save_success : AppMessages.S_Edit_success;
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            tx.Rollback();
                            ResultType = Enums.Result.Error;
                            // Message gets the generic save error, and ExcMessage joins the
                            // exception text and the inner exception's text with
                            // AppManager.NewLine.
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ExcMessage = ex.Message + AppManager.NewLine +
                                         (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        }

                    }
                }
                else if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnAttachementDAO)
                {
                    // The DAO path opens no transaction of its own. Errors come back only as text
                    // in ExcMessage, and any such text sets ResultType to Error.
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoAttachment);

                    // The CRUD mode is not consulted on this path; FunctionName alone chooses
                    // between UpdateData and InsertData.
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Update)
                    {
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ResultType = Enums.Result.Error;
                        }
                        else
                            ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.E_BeforeOps + AppMessages.E_Save;
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            // Only the insert branch sets a success Message; a successful update
                            // leaves Message as it was.
                            Message = AppMessages.S_Save_success;
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Reads attachment data into DataSource. On the DAO path, each of the four recognised
        /// function names makes the same SelectData call with the whole dictionary, so what comes
        /// back depends on how the DAO reads Hash. The shared ExcMessage check afterwards turns any
        /// error text into an Error result with E_Get.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                /////////////////////////
                //call class funtions according to the operation 

                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnAttachementDAO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(AppDictionaryNames.daoAttachment);

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetAllCol)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    /////////////////////////////////////////////////
                    else if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetDataWhere_ID)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_GetPartialCol)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                   
                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                   
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.E_Get;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnTblAttachement)
                {

                    if (ValueConverter.Str(Hash[AppDictionaryNames.FunctionName]) == AppDictionaryNames.fun_Save)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblAttachment attach = new TblAttachment();
                        try
                        {
                            // session.Load fills the supplied instance for the modelRequestedId
                            // key. Evict then detaches it, so later flushes of the shared session
                            // do not write changes callers make to DataSource. A failure here
                            // lands in the catch and becomes an Error result.
                            session.Load(attach, ValueConverter.Int(Hash[AppDictionaryNames.modelRequestedId]));
                            DataSource = attach;
                            session.Evict(attach);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = AppMessages.E_Get;
                            ExcMessage = ex.Message + AppManager.NewLine +
                                         (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Deletes a TblAttachment through an HQL query keyed by modelRequestedId. The delete and
        /// the commit share one transaction, and any exception rolls it back and fills ExcMessage
        /// with both exception texts.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                //call class funtions according to the operation 

                if (ValueConverter.Str(Hash[AppDictionaryNames.classname]) == AppDictionaryNames.classnTblAttachement)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        session.Delete("from TblAttachment where AttachmentPid=" + ValueConverter.Int(Hash[AppDictionaryNames.modelRequestedId]));
                        tx.Commit();
                        Message = AppMessages.S_Delete_success;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        Message = AppMessages.E_Get;
                        ExcMessage = ex.Message + AppManager.NewLine +
                                     (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            
            }

        }
        #endregion
    }
}
