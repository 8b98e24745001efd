/*
 * Inserts, updates, lists and deletes employee HR contract records through the DAO created for
 * M_Employee_HR_Contract, working from the request dictionary stored in Hash. Create and Update
 * reach the private Save with CRUDMode.Save or CRUDMode.Update. The OverWrite mode sent by
 * IModel.Save matches neither branch and leaves ResultType at Success. A successful insert or
 * update writes an audit entry describing the contract period and the employee id. Load lists data
 * for two Src values, and Delete keys only on Src.
 */
using System;
using static EasyPay.Enums;
using System.Collections.Specialized;
using EasyPay.Utils;
using EasyPay.Model.DAO;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Employee_HR_Contract : ModelBase, IModel
    {
        public M_Employee_HR_Contract()
        {

        }
        void IModel.Save(object c)
        {
            Save(c, CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, CRUDMode.Update);
        }

        private object EntityBuilder(object c, bool isCreate)
        {
            return c;
        }
        private void Save(object c, CRUDMode mode)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if(ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_Employee_HR_Contract);
                    int id = 0;
                    // Success is set first and is changed to Error only by the ExcMessage check at
                    // the end, so a mode that runs neither branch still reports Success.
                    ResultType = Result.Success;

                    if (mode == CRUDMode.Save)
                    {
                        // InsertData returns the new record id, and that id becomes the audit key.
                        // The update branch instead audits Hash[Key.ID], the id of the existing
                        // record.
                        id = dao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            // The description joins a resolved prefix, FromDate, " to " and
                            // EndDate. The extra condition field carries "Emp ID: " plus
                            // EmployeeFid, for example "Emp ID: 42".
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Str(id), Users.UserLoginID,
                                   StringTable.ResolveString(146573610) + ValueConverter.Str(Hash[ColumnAlias.FromDate]) + " to " + ValueConverter.Str(Hash[ColumnAlias.EndDate]), null, mode, AuditController.AuditTypes.Employee_Contract,
                                   string.Empty, "Emp ID: " + ValueConverter.Str(Hash[ColumnAlias.EmployeeFid]));
                        }
                    }
                    else if (mode == CRUDMode.Update)
                    {
                        id = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash[Key.ID]), Users.UserLoginID,
                                   StringTable.ResolveString(146573610) + ValueConverter.Str(Hash[ColumnAlias.FromDate]) + " to " + ValueConverter.Str(Hash[ColumnAlias.EndDate]), null, mode, AuditController.AuditTypes.Employee_Contract,
                                   string.Empty, "Emp ID: " + ValueConverter.Str(Hash[ColumnAlias.EmployeeFid]));
                        }
                    }

                    // This catches error text left by either InsertData or UpdateData; the audit
                    // above was skipped in that case.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                    }
                }

            }
        }

        /// <summary>
        /// Only a Create action is served. Src List and AddWarningGiven_appeal both pass the same
        /// dictionary, including its Src value, to SelectData; any other Src leaves DataSource
        /// unchanged.
        /// </summary>
        void IModel.Load (object c)
        {
            if(c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[SystemVariables.Action]) == ActionAlias.Create)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_Employee_HR_Contract);
                    if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.List)
                    {                        
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.AddWarningGiven_appeal)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike Save and Load, there is no Action check here: only Src must equal Delete.
        /// DataSource receives whatever DeleteData returns.
        /// </summary>
        void IModel.Delete(object c)
        {
            if(c is HybridDictionary)
            {
                IDao dao = (IDao)ObjectFactory.CreateObject(TransactionAlias.M_Employee_HR_Contract);
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[SystemVariables.Src]) == ListAlias.Delete)
                {
                    DataSource = dao.DeleteData(Hash, out ExcMessage);

                    // The deletion is audited only when the DAO reported no error, using
                    // Hash[Key.ID] as the key and empty description fields.
                    if (ExcMessage == string.Empty)
                    {
                        AuditController.WriteAudit(ValueConverter.Str(Hash[Key.ID]), string.Empty, string.Empty, null,
                        CRUDMode.Delete, AuditController.AuditTypes.Employee_Contract);
                    }

                    // Success is set unconditionally and then changed to Error if DeleteData left
                    // any error text.
                    ResultType = Result.Success;

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = MessageResource.Error_Raised;
                        ResultType = Result.Error;
                    }
                }
            }
        }
    }
}
