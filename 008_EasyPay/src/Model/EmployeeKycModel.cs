/*
 * Routes employee KYC saves, loads and deletes from a HybridDictionary of request parameters to
 * the DAO created under the name "P_Kyc". Each outcome goes back through the inherited Message,
 * ExcMessage, ResultType and DataSource members. The "#task" key picks between a ModelManager path
 * and a ControlManager path, and "#parameter" picks the operation within each. Before an add, both
 * write paths look for an existing KYC and stop with an Alert if they find one. The ModelManager
 * update runs workflow checks and may send an approval email, while the ControlManager writes and
 * deletes record an audit entry afterwards. The dictionary passed in is kept in Hash, so keys
 * written here, such as kycTable and existNameKyc, land in the caller's own dictionary.
 */
using System;
using System.Collections.Specialized;

using NHibernate;

using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// The explicit IModel members are the only entry points; Save, Create and Update differ only
    /// in the CRUD mode they hand to CRUD_M.
    /// </summary>
    public class EmployeeKycModel : ModelBase, IModel
    {
        public EmployeeKycModel()
        { }

        #region IModel Members

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update; CRUD_M's
        /// ControlManager path acts only on Save and Update.
        /// </summary>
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
        /// Does nothing unless c is a HybridDictionary; every exit leaves its outcome in ResultType
        /// and Message, and Alert or Error cases return early. le only receives SelectData's
        /// message output and is not inspected afterwards.
        /// </summary>
        private void CRUD_M(object c, Enums.CRUDMode mod)
        {
            string le = string.Empty;
          
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_Kyc");
                    // Only mode 0 or Update enters this block; any other mode leaves the
                    // ModelManager path without setting a result here.
                    if (mod == 0 || mod == Enums.CRUDMode.Update)
                    {
                        // The duplicate check runs only when "#mode" is "#add". It stops the call
                        // only if CheckRecordExist reports true and SelectData then returns at
                        // least one row; those rows go back in kycTable with existNameKyc set to
                        // 1.
                        if (ValueConverter.Str(this.Hash["#mode"]) == "#add")
                        {
                            // #selection and #crudMode are written before the check so the DAO
                            // receives them together with the rest of the request.
                            this.Hash["#selection"] = "#cekExistKyc";
                            this.Hash["#crudMode"] = mod;
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                HybridDictionary hashCk = new HybridDictionary();
                                // hashCk ends up as the same dictionary as Hash, so setting
                                // #parameter below also changes Hash; when no row comes back,
                                // #parameter stays "#cekExistKyc" and the "#condUpdate" branch
                                // further down does not run.
                                hashCk = Hash;
                                hashCk["#parameter"] = "#cekExistKyc";
                                System.Data.DataTable dataTable = dao.SelectData(hashCk, out le);
                                if (dataTable != null)
                                {
                                    if (dataTable.Rows.Count > 0)
                                    {
                                        this.Message = "KYC is already existing";
                                        this.Hash["kycTable"] = dataTable;
                                        this.Hash["existNameKyc"] = 1;
                                        // ExcMessage is cleared so the caller reads this as an
                                        // Alert, not as a DAO error.
                                        ExcMessage = String.Empty;
                                        ResultType = Enums.Result.Alert;
                                        return;
                                    }
                                }
                            }
                        }
                        int updateInt = 0;
                        // For "#condUpdate" the workflow configuration is resolved first, and the
                        // KYC row is written only when that step does not report status 1.
                        if (ValueConverter.Str(this.Hash["#parameter"]) == "#condUpdate")
                        {
                            this.Hash["#scalar"] = "#scalarNAlert";
                            // Origin ids "0" and "4" go through UpdateWorkflowConfigRecords and
                            // every other value through EmployeeWorkflowConfigRecords; both return
                            // the dictionary used from here on.
                            if (ValueConverter.Str(this.Hash["#kycOriginId"]) == "0" || ValueConverter.Str(this.Hash["#kycOriginId"]) == "4")
                            {
                                this.Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                            }
                            else
                            {
                                this.Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                            }
                            // @iStatus 1 blocks the update with an Alert. For origin "3" the
                            // @sMessage text is used as it is; for other origins a missing
                            // @sMessage falls back to a fixed prompt to configure the workflow.
                            if (ValueConverter.Int(Hash["@iStatus"]) == 1)
                            {
                                if (ValueConverter.Str(this.Hash["#kycOriginId"]) == "3")
                                {
                                    this.Message = ValueConverter.Str(Hash["@sMessage"]);
                                }
                                else
                                {
                                    if (Hash.Contains("@sMessage"))
                                    {
                                        this.Message = ValueConverter.Str(Hash["@sMessage"]);
                                    }
                                    else
                                    {
                                        this.Message = "Please configure workflow & add approvers to it for KYC";
                                    }
                                }
                                ResultType = Enums.Result.Alert;
                            }
                            else
                            {
                                updateInt = 0;
                                this.Hash["#scalar"] = "#scalarNAlert";
                                this.Hash["#parameter"] = "#updateParameter";
                                // The row count returned by UpdateData controls the email step
                                // below; any DAO error text ends the call as Error before Success
                                // is set.
                                updateInt = dao.UpdateData(Hash, out ExcMessage);
                                if (!ValueConverter.IsEmpty(ExcMessage))
                                {
                                    this.Message = ExcMessage;
                                    ResultType = Enums.Result.Error;
                                    return;
                                }
                                // Success is set before the email step, so an update that sends no
                                // email still reports Success with whatever Message was already
                                // set.
                                ResultType = Enums.Result.Success;
                                // An email is sent only when at least one row changed and both
                                // @bSubmission and @bSendEmail convert to true. For example,
                                // updateInt 1 with @bSendEmail false stays Success and sends
                                // nothing.
                                if (updateInt > 0 && ValueConverter.Bool(Hash["@bSubmission"]) && ValueConverter.Bool(Hash["@bSendEmail"]))
                                {
                                    Hash["@sTmplType"] = "#KYCApproval";
                                    // An empty #CompanyId is filled with a fixed value before
                                    // SendEmail reads the dictionary.
                                    if (ValueConverter.IsEmpty(Hash["#CompanyId"]))
                                    {
                                        Hash["#CompanyId"] = "23";
                                    }
                                    Hash["#sCode"] = ValueConverter.Str(Hash["#sCode"]);
                                    bool sendEmail = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                                    // A failed send turns the result into Error even though the
                                    // update has already been written. The send error goes into
                                    // both Message and ExcMessage with the same prefix.
                                    if (sendEmail == false)
                                    {
                                        this.Message = "Employee Email not send : " + ExcMessage;
                                        ExcMessage = "Employee Email not send : " + ExcMessage;
                                        ResultType = Enums.Result.Error;
                                    }
                                    else
                                    {
                                        this.Message = "Updated successfully";
                                        ResultType = Enums.Result.Success;
                                    }
                                }
                            }
                        }
                    }
                }
                // This is checked after the ModelManager block rather than instead of it; the two
                // #task values cannot both match, so only one path runs.
                if (ValueConverter.Str(this.Hash["#task"]) == "#ControlManager")
                {
                    EasyPay.Model.DAO.IDao controlDao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_Kyc");
                    // This is the same add-time duplicate check as the ModelManager path, here for
                    // Save and Update only; hashCheck is Hash itself.
                    if (mod == Enums.CRUDMode.Save || mod == Enums.CRUDMode.Update)
                    {
                        if (ValueConverter.Str(this.Hash["#mode"]) == "#add")
                        {
                            this.Hash["#selection"] = "#cekExistKyc";
                            this.Hash["#crudMode"] = mod;
                            if (controlDao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                HybridDictionary hashCheck = Hash;
                                hashCheck["#parameter"] = "#cekExistKyc";
                                System.Data.DataTable existTable = controlDao.SelectData(hashCheck, out le);
                                if (existTable != null && existTable.Rows.Count > 0)
                                {
                                    this.Message = "KYC is already existing";
                                    this.Hash["kycTable"] = existTable;
                                    this.Hash["existNameKyc"] = 1;
                                    ExcMessage = String.Empty;
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }
                        }
                    }
                    if (mod == Enums.CRUDMode.Save || mod == Enums.CRUDMode.Update)
                    {
                        // #parameter is compared with two strings from StringTable to choose
                        // insert or update; any other value writes nothing and leaves ResultType
                        // to the error check below.
                        if (ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143881078))
                        {
                            // InsertData's return becomes DataSource and, as text, the first
                            // argument to WriteAudit. The audit is written before ExcMessage is
                            // checked, so it is recorded even when the check below then reports
                            // Error.
                            DataSource = controlDao.InsertData(Hash, out ExcMessage);
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash["#sKeyValue"]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), mod, AuditController.AuditTypes.Employee_KYC);
                            this.Message = StringTable.ResolveString(146574911);
                            ResultType = Enums.Result.Success;
                        }
                        else if (ValueConverter.Str(this.Hash["#parameter"]) == StringTable.ResolveString(143880420))
                        {
                            DataSource = controlDao.UpdateData(Hash, out ExcMessage);
                            this.Message = StringTable.ResolveString(146574870);
                            // Before the update is audited, #parameter and #sKeyValue are
                            // rewritten, so the audit call sees "#getDataForAudit" and a key of
                            // the form "EmployeeKycId | <id> | Employeekyc". Hash["#auditDT"] must
                            // hold a DataTable or null for the cast to succeed.
                            this.Hash["#parameter"] = "#getDataForAudit";
                            this.Hash["#sKeyValue"] = "EmployeeKycId | " + ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]) + " | Employeekyc";
                            AuditController.WriteAudit(ValueConverter.Str(Hash["#userId"]), ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]), ValueConverter.Str(Hash["#sKeyValue"]), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), mod, AuditController.AuditTypes.Employee_KYC, (System.Data.DataTable)Hash["#auditDT"], Hash);
                            ResultType = Enums.Result.Success;
                        }
                        // A DAO error overrides the Success set above. DataSource keeps the DAO's
                        // return, but Message takes the error text.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            this.Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both #task values share one read path. "#loadParamCombination" returns a DataSet, and
        /// the other parameters return SelectData's result; "#getEmailWorkflowProcess" first lets
        /// RecordDetailsQuery rewrite the dictionary. A non-empty ExcMessage afterwards replaces
        /// the result with a generic Error, while the DAO text stays in ExcMessage.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if ((ValueConverter.Str(this.Hash["#task"]) == "#ModelManager") || (ValueConverter.Str(this.Hash["#task"]) == "#ControlManager"))
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_Kyc");
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#loadParamCombination")
                    {
                        DataSource = dao.SelectDataSet(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#loadDynamicFilter" || ValueConverter.Str(this.Hash["#parameter"]) == "#loadKycDetail")
                    {
                        DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#getEmailWorkflowProcess")
                    {
                        this.Hash = WorkflowRecords.RecordDetailsQuery(Hash);
                        DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["#parameter"]) == "#loadkycDetialForWFC")
                    {
                        DataSource = dao.SelectData(this.Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = "Error occured";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for ModelManager with "#deleteParameter", and success needs ExcMessage to
        /// equal string.Empty exactly. On success, #parameter and #sKeyValue are rewritten for the
        /// audit, which is recorded under #kycId converted to an int.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["#task"]) == "#ModelManager")
                {
                    EasyPay.Model.DAO.IDao dao = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("P_Kyc");
                    if (ValueConverter.Str(this.Hash["#parameter"]) == "#deleteParameter")
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            this.Message = "Deleted successfully";
                            ResultType = Enums.Result.Success;
                            this.Hash["#parameter"] = "#getDataForAudit";
                            this.Hash["#sKeyValue"] = "EmployeeKycId | " + ValueConverter.Str(Hash["#kycId"]) + " | Employeekyc";
                            AuditController.WriteAudit(ValueConverter.Str(Hash["#userId"]), string.Empty, ValueConverter.Str(Hash["#sKeyValue"]), ValueConverter.Int(Hash["#kycId"]).ToString(), Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_KYC, (System.Data.DataTable)Hash["#auditDT"], Hash);
                        }
                        else
                        {
                            this.Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }



        #endregion
    }
}
