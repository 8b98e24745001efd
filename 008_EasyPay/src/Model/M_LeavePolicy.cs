/*
 * Manages leave policies and their policy months, mainly through the DAO created under
 * "P_LeavePolicy". "#ModelManager" handles writes and reads, and "#ControlManager" handles
 * deletes. Writes store the CRUD mode in "#crudMode" and run CheckRecordExist to refuse duplicates
 * with an Alert. They then insert or update and treat a positive return as success; policy writes,
 * unlike policy-month writes, also record an audit entry. Reads either build or return the store
 * held by LeavePolicyStore, or call SelectData for a set of "#parameter" values. Deletes either
 * hand off to the DAO or, after a mapping check, remove the row in an NHibernate transaction and
 * audit it.
 */
using System;
using System.Collections.Specialized;

using NHibernate;


using EasyPay.Core;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_LeavePolicy : ModelBase, IModel
    {
        public M_LeavePolicy()
        { }

        #region IModel Members

        void IModel.Save(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.CRUD_M(c, Enums.CRUDMode.Update);
        }

        private object CTRL_M(object c, bool status)
        {
            return c;
        }

        /// <summary>
        /// "#addPolicyMonth" selects the policy-month branch only when the key is present. Every
        /// other request, including one with no "#parameter", is handled as a policy write. Within
        /// the ModelManager path, each branch ends in Alert, Success or Error and returns.
        /// </summary>
        private void CRUD_M(object c, Enums.CRUDMode mod)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                string desc = string.Empty;
                int intReturn = 0;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                    if (Hash.Contains("#parameter") && ValueConverter.Str(this.Hash["#parameter"]) == "#addPolicyMonth")
                    {
                        // #crudMode is stored before the check so CheckRecordExist receives the
                        // mode along with the request.
                        Hash["#crudMode"] = mod;
                        if ((mod == Enums.CRUDMode.Save) || (mod == Enums.CRUDMode.Update))
                        {
                            Boolean recordExists = dao.CheckRecordExist(Hash, out ExcMessage);
                            if (recordExists == true)
                            {
                                this.Message = "Policy month is already existing for this company";
                                this.ExcMessage = "Policy month is already existing for this company";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        // Create inserts and Update updates. Any other mode skips both the
                        // duplicate check and the write, so intReturn stays 0 and the call ends as
                        // Error "Operation failed", with ExcMessage set to desc, which no call has
                        // written.
                        if (mod == Enums.CRUDMode.Save)
                        {
                            intReturn = dao.InsertData(Hash, out desc);
                        }
                        else if (mod == Enums.CRUDMode.Update)
                        {
                            intReturn = dao.UpdateData(Hash, out desc);
                        }
                        // Any positive DAO return means success. Zero or below reports Error, with
                        // the DAO's desc text copied into ExcMessage.
                        if (intReturn > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = mod == Enums.CRUDMode.Save ? "Added successfully" : "Updated successfully";
                            this.ExcMessage = string.Empty;
                            return;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Operation failed";
                            this.ExcMessage = desc;
                            return;
                        }
                    }
                    else
                    {
                        Hash["#crudMode"] = mod;
                        // The policy-code duplicate check mirrors the month check above but
                        // reports a different Alert text.
                        if ((mod == Enums.CRUDMode.Save) || (mod == Enums.CRUDMode.Update))
                        {
                            Boolean recordExists = dao.CheckRecordExist(Hash, out ExcMessage);
                            if (recordExists == true)
                            {
                                this.Message = "Policy code already exists";
                                this.ExcMessage = "Policy code already exists";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        if (mod == Enums.CRUDMode.Save)
                        {
                            intReturn = dao.InsertData(Hash, out desc);
                        }
                        else if (mod == Enums.CRUDMode.Update)
                        {
                            intReturn = dao.UpdateData(Hash, out desc);
                        }
                        if (intReturn > 0)
                        {
                            this.ResultType = Enums.Result.Success;
                            // #moduleType is set before GetStringData is evaluated as an argument
                            // to WriteAudit, so that read sees it. The audited id is
                            // #retPolicyTypeId when positive, otherwise the write's return value.
                            // For example, InsertData returning 1 with #retPolicyTypeId 42 audits
                            // "42".
                            Hash["#moduleType"] = "#attBasicing";
                            if (ValueConverter.Int(Hash["#retPolicyTypeId"]) > 0)
                            {
                                intReturn = ValueConverter.Int(Hash["#retPolicyTypeId"]);
                            }
                            AuditController.WriteAudit(intReturn.ToString(), ValueConverter.Str(Hash["#sessionUserId"]), dao.GetStringData(Hash, out ExcMessage), null, mod, AuditController.AuditTypes.Attendance_Leave_Policy);
                            this.Message = mod == Enums.CRUDMode.Save ? "Added successfully" : "Updated successfully";
                            // GetStringData also writes ExcMessage, and this line clears it, so an
                            // error in that read does not change the Success result.
                            this.ExcMessage = string.Empty;
                            return;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "Operation failed";
                            this.ExcMessage = desc;
                            return;
                        }
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    // "#createLeavePolicyDataStore" fills the LeavePolicyStore and returns no
                    // data. "#returnLeavePolicyDataStore" reads that store's "List_LeavePolicy"
                    // table, so it depends on the store having been created with that table;
                    // otherwise DataSource becomes null.
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#createLeavePolicyDataStore")
                    {
                        LeavePolicyStore.CreateDataStore(this.Hash);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#returnLeavePolicyDataStore")
                    {
                        DataSource = LeavePolicyStore.GetDataStore().Tables["List_LeavePolicy"];
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#cekExistPCode" || ValueConverter.Str(this.Hash["#parameter"]) == "#listLeavePolicyMonthBiz" || ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143041703) || ValueConverter.Str(this.Hash["#parameter"]) == "#listLeavePolicy" || ValueConverter.Str(this.Hash["#parameter"]) == "#listLeavePolicyConfigBiz" || ValueConverter.Str(this.Hash["#parameter"]) == "#listLeavePolicyConfigPortal" || ValueConverter.Str(this.Hash["#parameter"]) == "#listLeavePolicyMonth")
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#listExistingLeavePolicy")
                    {
                        // "#listExistingLeavePolicy" alone uses the DAO created under
                        // "P_LeavePolicyTypes".
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicyTypes");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143909065) || ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143912174))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143109904))
                    {
                        EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // For the two data-store cases, nothing here writes ExcMessage, so this check
                    // sees the value left from earlier use of the model.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                // Deletes run only for "#ControlManager" with "#deleteParameter"; any other
                // combination leaves every result member untouched.
                if (ValueConverter.Str(this.Hash["#task"]) == "#ControlManager" && ValueConverter.Str(this.Hash["#parameter"]) == "#deleteParameter")
                {
                    EasyPay.Model.DAO.IDao dao;
                    // "#deleteCheckFr" is upper-cased before the comparison, so "#sprun" or
                    // "#SpRun" also take the DAO path. That path reports Success without
                    // inspecting the ExcMessage that DeleteData fills.
                    if (ValueConverter.Str(Hash["#deleteCheckFr"]).ToUpper() == "#SPRUN")
                    {
                        dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                        Hash["#crudMode"] = Enums.CRUDMode.Delete;
                        dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        ISession orgSession = NHibernateHttpModule.CurrentSession;
                        ITransaction transaction = null;
                        try
                        {
                            dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_LeavePolicy");
                            Hash["#crudMode"] = Enums.CRUDMode.Delete;
                            // With #crudMode set to Delete, a true result from CheckRecordExist
                            // means the policy is still mapped. The delete stops with an Alert
                            // before any transaction is opened.
                            if (dao.CheckRecordExist(Hash, out ExcMessage) == true)
                            {
                                this.Message = "Operation failed. Kindly check whether the policy is mapped anywhere else.";
                                this.ExcMessage = "Operation failed. Kindly check whether the policy is mapped anywhere else.";
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                            // Deletes the LvPolicy row whose leaveConfigId equals #policyId
                            // converted by ValueConverter.Int. The audit is written only after the
                            // commit, under the same id.
                            transaction = orgSession.BeginTransaction();
                            orgSession.Delete("from LvPolicy where leaveConfigId = " + ValueConverter.Int(Hash["#policyId"]));
                            transaction.Commit();
                            this.Message = "Deleted successfully";
                            this.ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Int(Hash["#policyId"]).ToString(), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Attendance_Leave_Policy);
                        }
                        catch (System.Exception ex)
                        {
                            // Any exception rolls back and reports Error. The inner exception's
                            // message is appended after AppManager.NewLine when there is one.
                            transaction.Rollback();
                            this.Message = "Error occured";
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
