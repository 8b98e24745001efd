/*
 * Handles save, load and delete requests from a HybridDictionary, using the same gate entry and a
 * DAO created by name. Saving supports an existence-checked insert and an existence-checked
 * update, both audited as Project_Roles, plus an unchecked insert audited as Project_Roles_Users.
 * The Project_Roles_Users audits wrap the detail value between two resolved strings. Six action
 * values load data through SelectData. Delete has an existence-checked action and an unchecked
 * one, each writing its own audit type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;

using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

using Telerik.Web.UI;
using System.Security.Cryptography;
using System.IO;

namespace EasyPay.Model
{
    /// <summary>
    /// Same IModel surface and inherited result members as the other model classes, with its own
    /// DAO name.
    /// </summary>
    public class M_TS_ProjectRole : ModelBase, IModel
    {
        /// <summary>
        /// Holds no state of its own.
        /// </summary>
        public M_TS_ProjectRole()
        {
        }
        #region IModel Members
        void IModel.Save(object obj)
        {
            // Save passes OverWrite, which matters only for the audit record.
            DoSave(obj, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object obj)
        {
            // Create: audit records carry CRUDMode.Save.
            DoSave(obj, Enums.CRUDMode.Save);
        }
        void IModel.Update(object obj)
        {

            // Update: audit records carry CRUDMode.Update.
            DoSave(obj, Enums.CRUDMode.Update);

        }

        /// <summary>
        /// Three save actions. The ExcMessage check at the end runs after every branch and can
        /// replace both the Success and the Alert outcomes set inside them.
        /// </summary>
        private void DoSave(Object obj, Enums.CRUDMode mode)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                // Processing continues only when the gate entry matches.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created by name and cast to IDao.
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888366));
                    // First action: insert, guarded by the existence check.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145040137))
                    {
                        // A true check skips the insert. If the check itself sets a non-empty
                        // ExcMessage, the final check turns the Alert into Error.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // The insert result becomes DataSource and serves as the audited
                            // identifier.
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            if (ExcMessage == System.String.Empty)
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Project_Roles);
                            }
                            // Provisional success; a non-empty ExcMessage overrides it later.
                            Message = StringTable.ResolveString(146574911);
                            ResultType = Enums.Result.Success;

                        }
                        else
                        {
                            // Alert when the check reports true; nothing is inserted or audited.
                            Message = StringTable.ResolveString(145885502);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145039435))
                    {
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // Runs only when the check converts to false.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            if (ExcMessage == System.String.Empty)
                            {
                                // On update, the identifier comes from a request entry.
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Project_Roles);
                            }
                            Message = StringTable.ResolveString(146574870);
                            ResultType = Enums.Result.Success;

                        }
                        else
                        {
                            // Same Alert message as the insert branch.
                            Message = StringTable.ResolveString(145885502);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145039935))
                    {
                        // Unlike the first insert, the audit here does not use the return value as
                        // the identifier.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        if (ExcMessage == System.String.Empty)
                        {
                            // The details argument is built by concatenation: a resolved prefix,
                            // the request value, then a resolved suffix.
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            StringTable.ResolveString(146578703) + ValueConverter.Str(Hash[StringTable.ResolveString(144734868)])
                            + StringTable.ResolveString(143327209), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Project_Roles_Users);
                        }
                        // Uses the same success message as the update branch, not the one from the
                        // first insert branch.
                        Message = StringTable.ResolveString(146574870);
                        ResultType = Enums.Result.Success;
                    }
                    // Applies to all three branches, and also to an unmatched action, where the
                    // ExcMessage from an earlier call decides.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Six accepted action values, all calling SelectData the same way. An unmatched value
        /// leaves DataSource and ResultType unchanged.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888366));
                    // The branches differ only in the action value they compare against.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144970444))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145040993))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145041057))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145040653))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973364))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Runs whether or not a branch matched. On error, the fixed text replaces
                    // Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Two delete actions; any other value leaves Message and ResultType untouched.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888366));
                    // First action: the role delete, allowed only when the existence check
                    // converts to false.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145043314))
                    {
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == System.String.Empty)
                            {

                                // The second and third audit arguments are empty strings here,
                                // unlike every other audit call in this class.
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                                string.Empty,
                                string.Empty, null, Enums.CRUDMode.Delete,
                                EasyPay.Core.AuditController.AuditTypes.Project_Roles);

                            }
                            // ExcMessage is tested again after auditing to choose between the
                            // success message and the DAO message.
                            if (ExcMessage == System.String.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // The Alert message here is a resolved string not used by the other
                            // model classes.
                            Message = StringTable.ResolveString(146619228);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145043221))
                    {
                        // The delete result replaces DataSource.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);

                        if (ExcMessage == System.String.Empty)
                        {
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            StringTable.ResolveString(146578703) + ValueConverter.Str(Hash[StringTable.ResolveString(144734868)])
                            + StringTable.ResolveString(143327209), null, Enums.CRUDMode.Delete,
                               EasyPay.Core.AuditController.AuditTypes.Project_Roles_Users);

                            // Success shares the delete message used by the first action.
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;

                        }
                        else
                        {
                            // On failure, the DAO message is passed through to Message.
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
