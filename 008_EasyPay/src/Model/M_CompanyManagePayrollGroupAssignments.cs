/*
 * Handles assigning payroll groups to users, using the same HybridDictionary-to-DAO path as the
 * other company models. Create, Update and Save share CrudMethods, which inserts an assignment and
 * logs one audit entry for the whole request. Load and Delete dispatch on fixed function-mode
 * strings. Delete audits each removed id separately, skipping placeholder and empty ids.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyManagePayrollGroupAssignments : ModelBase, IModel
    {
        public M_CompanyManagePayrollGroupAssignments()
            : base()
        {
        }

        /// <summary>
        /// The three entry points differ only in the CRUD mode passed on to the audit trail.
        /// </summary>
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

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManagePayrollGroupAssignments");
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144407437))
                    {
                        // Success is provisional. It becomes Error below when InsertData sets
                        // ExcMessage.
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // One entry is written per insert, not per id. PG_NAME "Weekly" with
                            // USER_ID "12" gives the condition "PAY_GROUP_NAME=Weekly AND
                            // USER_ID=12". USER_ID is read as text here, not converted to an
                            // integer.
                            AuditController.WriteAuditWithFromCondn(StringTable.ResolveString(146623605), ValueConverter.Str(Hash["COMP_ID"]), StringTable.ResolveString(146623560), null, crudMode, AuditController.AuditTypes.Assign_PayRollGroup, string.Empty, "PAY_GROUP_NAME=" + ValueConverter.Str(Hash["PG_NAME"]) + " AND USER_ID=" + ValueConverter.Str(Hash["USER_ID"]));
                        }
                    }
                    // This runs after the insert branch or in place of it, so it also sees an
                    // ExcMessage left unchanged when the function mode did not match.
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
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManagePayrollGroupAssignments");
                    // SelectData runs for one function mode only. Other modes leave the result
                    // fields as they were.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144407692))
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
                // The DAO is created before the method and mode are checked.
                IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManagePayrollGroupAssignments");
                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673) && ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144407249))
                {
                    DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = Constants.DeleteMessage;
                        ExcMessage = string.Empty;
                        // The id list comes from the entry named by a resolved string. "3,,7"
                        // splits into three elements: the empty middle one is skipped, as is any
                        // element equal to rblSelectedValue, so audits go to 3 and 7.
                        string[] ids = ValueConverter.Str(Hash[StringTable.ResolveString(144406829)]).Split(',');
                        for (int i = 0; i < ids.Length; i++)
                        {
                            if (!(ids[i] == Constants.rblSelectedValue || ids[i] == string.Empty))
                            {
                                AuditController.WriteAudit(ids[i], string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Assign_PayRollGroup);
                            }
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
