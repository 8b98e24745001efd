/*
 * Handles assigning employees to MSS users: each call takes a HybridDictionary request, checks its
 * model-method and function-mode entries against resolved strings, and hands it to the DAO that
 * ObjectFactory builds by name. Create, Update and Save all run CrudMethods, which inserts
 * assignments and differs between them only in the CRUD mode written to the audit trail. Load
 * selects rows and Delete removes them. Outcomes go back through the inherited Hash, DataSource,
 * ResultType, Message and ExcMessage members. Each successful insert or delete writes one audit
 * entry per comma-separated id in the request.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_CompanyManageEmployeeAssignments : ModelBase, IModel
    {
        public M_CompanyManageEmployeeAssignments()
            : base()
        {
        }

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update. The function-mode
        /// entry picks the branch below, so the mode only reaches the audit call.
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
                // Hash now refers to the caller's own dictionary object, not a copy, and the DAO
                // and audit calls below read their inputs from it.
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageEmployeeAssignments");
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144407890))
                    {
                        // Success is set before the error is known. The IsEmpty check below turns
                        // it into Error when InsertData reports a message.
                        DataSource = Dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            // EMP_LIST "4,9" splits into two elements and writes two audit
                            // entries, with conditions "ASSN_ID=4 AND USER_ID=n". An empty string
                            // splits into one empty element, so one entry is still written.
                            string[] ids = ValueConverter.Str(Hash["EMP_LIST"]).Split(',');
                            for (int i = 0; i < ids.Length; i++)
                            {
                                // USER_ID goes through ValueConverter.Int, so the condition always
                                // holds an integer, whatever text was sent.
                                AuditController.WriteAuditWithFromCondn(StringTable.ResolveString(146623836), StringTable.ResolveString(146623795), StringTable.ResolveString(146623759), ValueConverter.Str(Hash[StringTable.ResolveString(143282841)]), crudMode, AuditController.AuditTypes.Assign_Employee_To_MSS_User, string.Empty, string.Concat(new object[] { "ASSN_ID=", ids[i], " AND USER_ID=", ValueConverter.Int(Hash["USER_ID"]) }));
                            }
                        }
                    }
                    // This check runs whether or not the insert branch ran, so it sees whatever
                    // ExcMessage holds at this point.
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
                    IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageEmployeeAssignments");
                    // Only this one function mode reaches SelectData. For any other value,
                    // DataSource and ResultType keep their previous values.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144408504))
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
                // Unlike Load, the DAO is built before the mode check, so it is created even when
                // no delete follows.
                IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_CompanyManageEmployeeAssignments");
                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673) && ValueConverter.Str(Hash[Constants.FunctionMode]) == StringTable.ResolveString(144407585))
                {
                    DataSource = Dao.DeleteData(Hash, out ExcMessage);
                    // The comparison is exact, so a null ExcMessage counts as failure here, unlike
                    // the IsEmpty checks used elsewhere.
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = Constants.DeleteMessage;
                        ExcMessage = string.Empty;
                        string[] ids = ValueConverter.Str(Hash[StringTable.ResolveString(144407722)]).Split(',');
                        for (int i = 0; i < ids.Length; i++)
                        {
                            // Entries equal to Constants.rblSelectedValue are skipped. Empty
                            // entries, such as the one left by a trailing comma, are still
                            // audited.
                            if (ids[i] != Constants.rblSelectedValue)
                            {
                                AuditController.WriteAudit(ids[i], string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Assign_Employee_To_MSS_User);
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
