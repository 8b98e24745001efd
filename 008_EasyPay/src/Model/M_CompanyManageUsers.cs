/*
 * Manages company users of the ESS, MSS and admin types. A single CrudMethods serves Create,
 * Update and Save, and the function-mode entry chooses among three actions. UsersSave updates an
 * existing user after a duplicate check and a conditional password-policy check. UsersNew inserts
 * a user. UsersRevoke updates the revoke state. Each writes audit entries whose type depends on
 * USER_TYPE. Load maps many function modes onto the same SelectData call, and Delete audits only
 * admin and MSS users. Results return through the inherited result fields, with the CRUD mode
 * stored in the request under LoginMode.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyManageUsers : ModelBase, IModel
    {
        public M_CompanyManageUsers()
            : base()
        {
        }

        void IModel.Save(Object C)
        {
            // The CRUD mode chosen here is stored in the request and passed to the audits. It does
            // not choose the action.
            CrudMethods(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Update);
        }

        private Object validate(Object C, bool Server)
        {
            return C;
        }

        private void CrudMethods(Object C, Enums.CRUDMode crudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                // Stored before the DAO is created, so every DAO call below can read the mode from
                // Hash.
                Hash[Constants.LoginMode] = crudMode;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageUsers");
                    // Despite its name, UsersSave edits an existing user through UpdateData. New
                    // users go through UsersNew.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersSave)
                    {
                        // A duplicate returns Alert with UsersDuplicate before the password is
                        // looked at.
                        if (Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.UsersDuplicate;
                            ExcMessage = Constants.UsersDuplicate;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // The entered password and the stored USER_PWD_ENC value are both read as
                        // text and handed to the policy check.
                        string str = ValueConverter.Str(Hash[Constants.LoginPassword]);
                        string strOldPassword = ValueConverter.Str(Hash["USER_PWD_ENC"]);
                        Boolean isAppPage = false;
                        // The flag is read only when the key exists. If it is absent, isAppPage
                        // stays false and the page does not bypass the check.
                        if (Hash.Contains("isCompanyProfile"))
                        {
                            isAppPage = ValueConverter.Bool(Hash["isCompanyProfile"]);
                        }
                        // The policy check is skipped if any of these holds: Users.LoginMode
                        // equals Constants.Active, the current role is Constants.IxberioAdmin, the
                        // request is flagged isCompanyProfile, or USER_TYPE is MSS. Because of
                        // short-circuit evaluation, FailedPasswordPolicyCheck runs only when none
                        // of them holds.
                        if (Users.LoginMode != Constants.Active && Users.UserRoleCode != Constants.IxberioAdmin && !isAppPage && ValueConverter.Str(Hash["USER_TYPE"]) != Constants.MSS && CheckPasswordPolicy.FailedPasswordPolicyCheck(str, strOldPassword))
                        {
                            // The message is Users.ChangePwdReason rather than a fixed constant,
                            // and the method returns before UpdateData, so nothing is written or
                            // audited.
                            ExcMessage = Users.ChangePwdReason;
                            ResultType = Enums.Result.Error;
                            Message = ExcMessage;
                            return;
                        }

                        // The audit branches below require ExcMessage to be empty after this
                        // update.
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);

                        // The audit type follows USER_TYPE: ESS, MSS or admin. Any other type
                        // writes no entry. All three use the condition "USER_ID=n", with n
                        // converted to an integer.
                        if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.ESS && ExcMessage == string.Empty)
                        {
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(Hash["USER_ID"]).ToString(), ValueConverter.Str(Hash["COMP_ID"]), StringTable.ResolveString(146623434), null, crudMode, AuditController.AuditTypes.Manage_ESS_User, string.Empty, "USER_ID=" + ValueConverter.Int(Hash["USER_ID"]));
                        }
                        else if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.MSS && ExcMessage == string.Empty)
                        {
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(Hash["USER_ID"]).ToString(), ValueConverter.Str(Hash["COMP_ID"]), StringTable.ResolveString(146623434), null, crudMode, AuditController.AuditTypes.Manage_MSS_User, string.Empty, "USER_ID=" + ValueConverter.Int(Hash["USER_ID"]));
                        }
                        else if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.USER_TYPE_ADMIN && ExcMessage == string.Empty)
                        {
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Int(Hash["USER_ID"]).ToString(), ValueConverter.Str(Hash["COMP_ID"]), StringTable.ResolveString(146623434), null, crudMode, AuditController.AuditTypes.Manage_Easypay_User, string.Empty, "USER_ID=" + ValueConverter.Int(Hash["USER_ID"]));
                        }

                        // Success is set even when the update failed. The trailing IsEmpty check
                        // then changes it to Error.
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersNew)
                    {
                        // The insert sets Success at once. The audits below depend only on
                        // USER_TYPE, not on ExcMessage, and ESS users get none.
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.MSS)
                        {
                            // With USER_TYPE_TEXT "Manager" and USER_ROLE_ID "5", the condition
                            // reads "ACCESS LEVEL:ManagerAND USER_ROLE_ID=5", because the empty
                            // string adds nothing between the two parts.
                            AuditController.WriteAuditWithFromCondn(StringTable.ResolveString(146623045), StringTable.ResolveString(146623795), "USER_LOGIN_NAME=" + ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, crudMode, AuditController.AuditTypes.Manage_MSS_User, string.Empty, "ACCESS LEVEL:" + ValueConverter.Str(Hash["USER_TYPE_TEXT"]) + "" + "AND USER_ROLE_ID=" + ValueConverter.Str(Hash["USER_ROLE_ID"]));
                        }
                        else if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.USER_TYPE_ADMIN)
                        {
                            AuditController.WriteAuditWithFromCondn(StringTable.ResolveString(146623045), StringTable.ResolveString(146623795), "USER_LOGIN_NAME=" + ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, crudMode, AuditController.AuditTypes.Manage_Easypay_User, string.Empty, "ACCESS LEVEL:" + ValueConverter.Str(Hash["USER_TYPE_TEXT"]) + "" + "AND USER_ROLE_ID=" + ValueConverter.Str(Hash["USER_ROLE_ID"]));
                        }
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersRevoke)
                    {
                        // After the update, an ESS user's condition entry in Hash is rebuilt from
                        // a resolved prefix, the id and "AND IS_REVOKED=0 ". That entry then
                        // becomes the audit's third argument.
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.ESS && ExcMessage == string.Empty)
                        {
                            Hash[StringTable.ResolveString(144734868)] = StringTable.ResolveString(146623191) + ValueConverter.Str(Hash[StringTable.ResolveString(146623164)]) + "AND IS_REVOKED=0 ";
                        }
                        // This audit runs whatever USER_TYPE or ExcMessage is, and always uses the
                        // Manage_ESS_User type. Its condition records the IS_REVOKED value.
                        AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[StringTable.ResolveString(146623164)]).ToString(), StringTable.ResolveString(146623119), ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, crudMode, AuditController.AuditTypes.Manage_ESS_User, string.Empty, "REVOKED=" + ValueConverter.Str(Hash["IS_REVOKED"]) + StringTable.ResolveString(143290113));
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from any branch replaces Success with Error and the
                    // generic message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ErrorMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageUsers");
                    // These branches differ only in which function modes they accept. Each passes
                    // the whole Hash, including that mode, to the same SelectData call.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.CompanyIDLoad)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.RolesEdit)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersEdit)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144395811))
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.SelectCompanyUsers)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.SelectProxyByAdmin)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersUnlock)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.UsersRevoke && ValueConverter.Str(Hash[StringTable.ResolveString(144397824)]) == StringTable.ResolveString(144397840))
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Error handling here covers every Load branch, unlike Load in the other
                    // models.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ErrorMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                // The DAO is created before the method and mode checks.
                IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageUsers");
                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673) && ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144397257))
                {
                    DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = Constants.DeleteMessage;
                        ExcMessage = string.Empty;

                        // Log to Database
                        if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.USER_TYPE_ADMIN)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash["USER_ID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Easypay_User);
                        }
                        else if (ValueConverter.Str(Hash["USER_TYPE"]) == Constants.MSS)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash["USER_ID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_MSS_User);
                        }
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = Constants.ErrorMessage;
                    }
                }
            }
        }
    }
}
