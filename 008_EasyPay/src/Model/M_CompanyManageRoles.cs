/*
 * Manages company roles and the menu ids each role can reach. Unlike its sibling models,
 * CrudMethods branches on the CRUD mode itself, not on a function-mode entry: Create inserts,
 * Update updates, and Save (OverWrite) reaches neither branch. Before either write, the mode is
 * stored in the request, and the DAO's duplicate check can stop the call with an Alert. Load
 * serves three function modes through one SelectData call. Delete removes a role and logs its
 * ROLE_ID.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyManageRoles : ModelBase, IModel
    {
        public M_CompanyManageRoles()
            : base()
        {
        }

        void IModel.Save(Object C)
        {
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
                // The mode goes into the caller's dictionary under Constants.LoginMode before any
                // DAO call. Because Hash is the caller's own object, the entry is still there
                // after this method returns.
                Hash[Constants.LoginMode] = crudMode;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageRoles");
                    // The duplicate check covers Save and Update only. On a hit it sets Alert and
                    // RolesDuplicate in both Message and ExcMessage, then returns before any write
                    // or audit.
                    if (crudMode == Enums.CRUDMode.Save || crudMode == Enums.CRUDMode.Update)
                    {
                        if (Dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.RolesDuplicate;
                            ExcMessage = Constants.RolesDuplicate;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }

                    // OverWrite matches neither this branch nor the next, so only the trailing
                    // error check runs for it.
                    if (crudMode == Enums.CRUDMode.Save)
                    {
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = Constants.RolesSave;

                        // Log to Database
                        Int32 indexID = ValueConverter.Int(DataSource);

                        // The audit id is InsertData's result passed through ValueConverter.Int.
                        // The available and accessible menu id lists are logged with it. This call
                        // comes before the error check, so it runs even when ExcMessage is set.
                        AuditController.WriteAudit(indexID.ToString(), ValueConverter.Str(Hash["MENU_IDS_AVAIL"]), ValueConverter.Str(Hash["MENU_IDS_ACCESS"]), null, crudMode, AuditController.AuditTypes.Manage_Role);
                    }
                    else if (crudMode == Enums.CRUDMode.Update)
                    {
                        // The update is audited under ROLE_ID taken from the request, not from
                        // DataSource.
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = Constants.RolesUpdate;

                        // Log to Database
                        AuditController.WriteAudit(ValueConverter.Int(Hash["ROLE_ID"]).ToString(), ValueConverter.Str(Hash["MENU_IDS_AVAIL"]), ValueConverter.Str(Hash["MENU_IDS_ACCESS"]), null, crudMode, AuditController.AuditTypes.Manage_Role);
                    }

                    // Any DAO message replaces the Save or Update text and result with the generic
                    // error.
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
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageRoles");
                    // Three function modes share this one SelectData call: RolesEdit, a resolved
                    // string and SelectAvailRole.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.RolesEdit || ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144393928) || ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.SelectAvailRole)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        void IModel.Delete(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageRoles");
                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673) && ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144392877))
                {
                    // The role is audited only when DeleteData leaves ExcMessage exactly empty.
                    DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = Constants.DeleteMessage;
                        ExcMessage = string.Empty;

                        // Log to Database
                        AuditController.WriteAudit(ValueConverter.Str(Hash["ROLE_ID"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Role);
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
