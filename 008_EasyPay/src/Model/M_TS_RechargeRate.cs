/*
 * Routes billing-rate requests, passed as a HybridDictionary of named entries, to a DAO obtained
 * from ObjectFactory under the key M_TS_RechargeRate, and writes an audit entry after a successful
 * insert, update or delete. Save, Create and Update all go through InsertUpdate and differ only in
 * the CRUDMode they hand to the audit log. The dictionary's "Mode" entry, not the interface method
 * called, picks the DAO operation, and "SearchCriteria" picks one of six billing-rate audit types.
 * Each entry point stores the dictionary in the inherited Hash and leaves its outcome in
 * DataSource, Message and ResultType. Nothing happens unless the argument is a HybridDictionary
 * whose "DBOperation" is "Insert_Update".
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;

namespace EasyPay.Model
{
    /// <summary>
    ///Function           : Create Model class for Recharge
    /// </summary>
    public class M_TS_RechargeRate : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// Function For class Constructor
        /// </summary>
        public M_TS_RechargeRate() { ;}
        #endregion
        #region "Save function"
        /// <summary>
        /// Function For Save Mode
        /// </summary>
        void IModel.Save(object c)
        {

            // Save is recorded in the audit log as OverWrite; what the DAO actually does still
            // depends on Hash["Mode"], so a Save call carrying Mode "Update" performs an update.
            InsertUpdate(c, Enums.CRUDMode.OverWrite);
        }
        #endregion

        #region "Create function"
        /// <summary>
        /// Function For Creating Recharge
        /// </summary>
        void IModel.Create(object c)
        {

            // Create maps to CRUDMode.Save, so audit entries written on this path are labelled as
            // a save.
            InsertUpdate(c, Enums.CRUDMode.Save);

        }
        #endregion

        #region "Update function"
        /// <summary>
        /// Function For update Recharge
        /// </summary>
        void IModel.Update(object c)
        {

            // CRUDMode.Update only labels the audit entry; a dictionary with Mode "Save" would
            // still insert through this path.
            InsertUpdate(c, Enums.CRUDMode.Update);
            
        }
        #endregion

        #region "InsertUpdate function"
        /// <summary>
        /// Function for Insert/Update Action Performed on Recharge
        /// </summary>
        private void InsertUpdate(object c, Enums.CRUDMode e)
        {
            // Any other argument type, including null, fails the type test, so every result member
            // keeps its earlier value.
            if (c is HybridDictionary)
            {
                // The request is kept in the inherited Hash, so anything reading Hash after this
                // call sees this request's entries.
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    // A new DAO is obtained on every call; the string key selects its
                    // implementation through ObjectFactory.
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_RechargeRate"));

                    if (ValueConverter.Str(Hash["Mode"]) == "Save")
                    {
                        // On insert, the DAO's return value becomes DataSource, and its string
                        // form is the record written to the audit log.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Auditing needs ExcMessage to equal string.Empty exactly; a null
                        // ExcMessage fails this test and no audit entry is written.
                        if (ExcMessage == string.Empty)
                        {
                            // SearchCriteria is matched by exact string comparison, so the sender
                            // must use the same text, including the two spaces in "User CTC
                            // Billing Rate"; a value matching none of the six saves without an
                            // audit entry.
                            if (ValueConverter.Str(Hash["SearchCriteria"]) == "Activity")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Activitywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Billing Category")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Billing_Categorywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project Role")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Project_Rolewise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Project_Userwise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.User_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User CTC  Billing Rate")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.User_CTC_Billing_Rate);
                        }
                        // The success message is set even when the DAO reported an error; the
                        // shared check after the branches replaces it with ExcMessage in that
                        // case.
                        Message = Resources.Messages.SaveSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "Update")
                    {
                        // UpdateData's return goes into DataSource, but the audit below records
                        // the caller-supplied BeforeData snapshot rather than that return.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {

                            // Only the User and User CTC branches pass AfterData to the audit; the
                            // other four pass null in that position.
                            if (ValueConverter.Str(Hash["SearchCriteria"]) == "Activity")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Activitywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Billing Category")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Billing_Categorywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project Role")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Project_Rolewise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, e, EasyPay.Core.AuditController.AuditTypes.Project_Userwise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), ValueConverter.Str(Hash["AfterData"]), e, EasyPay.Core.AuditController.AuditTypes.User_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User CTC  Billing Rate")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), ValueConverter.Str(Hash["AfterData"]), e, EasyPay.Core.AuditController.AuditTypes.User_CTC_Billing_Rate);
                        }
                        // As with Save, the final ExcMessage check may overwrite this success
                        // result with an error.
                        Message = Resources.Messages.UpdateSuccessful;
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "StatusChange")
                    {
                        // StatusChange calls UpdateData like Update does but writes no audit
                        // entry.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        Message = Resources.Messages.UpdateSuccessful;
                        ResultType = Enums.Result.Success;
                    }
                    // This check serves all three modes: a non-empty ExcMessage becomes the
                    // visible Message with an Error result. When Mode matches no branch, no DAO
                    // call runs here, so the check reads whatever ExcMessage already held.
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
        /// <summary>
        /// Both groups of modes call SelectData in the same way and differ only in the request
        /// names they accept; any other Mode makes no DAO call, leaving DataSource unchanged.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_RechargeRate"));
                    if (ValueConverter.Str(Hash["Mode"]) == "LoadSearch" || ValueConverter.Str(Hash["Mode"]) == "LoadData" || ValueConverter.Str(Hash["Mode"]) == "LoadDataForList")
                    {
                        // ResultType is set to Success before the error check so that a failed
                        // query can still override it.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "LoadSearchCriteria" || ValueConverter.Str(Hash["Mode"]) == "LoadCategory" || ValueConverter.Str(Hash["Mode"]) == "LoadRole" || ValueConverter.Str(Hash["Mode"]) == "LoadUser" || ValueConverter.Str(Hash["Mode"]) == "ConstructActivity" || ValueConverter.Str(Hash["Mode"]) == "LoadActivity")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // On error the DAO's text is not shown; the generic LoadError replaces it, and
                    // DataSource keeps whatever SelectData returned.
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
        /// <summary>
        /// Only Mode "Delete" reaches the DAO, but the outcome check at the end runs for every
        /// mode.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DBOperation"]) == "Insert_Update")
                {
                    IDao dao = ((IDao)ObjectFactory.CreateObject("M_TS_RechargeRate"));
                    if (ValueConverter.Str(Hash["Mode"]) == "Delete")
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        // This audit entry is written only when ExcMessage is empty. It always uses
                        // CRUDMode.Delete and the BeforeData snapshot, whatever mode the caller
                        // passed.
                        if (ExcMessage == string.Empty)
                        {
                            // The same six SearchCriteria values used on save select the audit
                            // type here; any other value deletes without an audit entry.
                            if (ValueConverter.Str(Hash["SearchCriteria"]) == "Activity")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Activitywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Billing Category")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Billing_Categorywise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project Role")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Project_Rolewise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "Project User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.Project_Userwise_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.User_Billing_Rate);
                            else if (ValueConverter.Str(Hash["SearchCriteria"]) == "User CTC  Billing Rate")
                                EasyPay.Core.AuditController.WriteAudit(ValueConverter.Str(Hash["BeforeData"]), ValueConverter.Str(Hash["LoginID"]), ValueConverter.Str(Hash["IpInformation"]), null, Enums.CRUDMode.Delete, EasyPay.Core.AuditController.AuditTypes.User_CTC_Billing_Rate);
                        }
                    }

                    // Success needs ExcMessage to equal string.Empty exactly; otherwise the DAO's
                    // text becomes Message with an Error result.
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
