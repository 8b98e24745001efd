/*
 * Handles save, load and delete requests by reading request values from a HybridDictionary,
 * choosing an operation from an action entry, and calling a DAO that ObjectFactory creates by
 * name. Each entry point stores the argument in the inherited Hash and goes on only when one gate
 * entry equals a fixed resolved string. Save, Create and Update all run DoSave; they differ only
 * in the CRUDMode handed to the audit writer. Results go back through the inherited DataSource,
 * Message and ResultType, which the caller reads after the call. Each successful insert, update or
 * delete writes an audit record, except the third delete action, which writes none.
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
    /// Implements IModel explicitly, so these operations are reachable only through an IModel
    /// reference. Hash, DataSource, Message, ResultType and ExcMessage are not declared here, so
    /// they come from ModelBase and keep their values between calls on the same instance.
    /// </summary>
    public class M_TS_ProjectActivity : ModelBase, IModel
    {
        /// <summary>
        /// Holds no state of its own; everything a call needs arrives in the dictionary passed to
        /// it.
        /// </summary>
        public M_TS_ProjectActivity()
        {
        }
        #region IModel Members
        /// <summary>
        /// The mode is used only when writing the audit record; it does not change which DAO method
        /// runs.
        /// </summary>
        void IModel.Save(object obj)
        {
            DoSave(obj, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Same path as Save, but audit records carry CRUDMode.Save.
        /// </summary>
        void IModel.Create(object obj)
        {
            DoSave(obj, Enums.CRUDMode.Save);
        }
        void IModel.Update(object obj)
        {

            // Same path as Save, but audit records carry CRUDMode.Update.
            DoSave(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// The action entry picks the branch: three values lead to the existence-checked insert and
        /// three to the update. Within each group the first, second and third value map to
        /// Activity1, Activity2 and Activity3 audits. For any other action value, DataSource,
        /// Message and ResultType keep whatever they held before.
        /// </summary>
        private void DoSave(Object obj, Enums.CRUDMode mode)
        {
            // Any other argument type is ignored without setting Message or ResultType.
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                // Gate check: the request is processed only when this entry, converted to a
                // string, equals the resolved value.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                   // The DAO is created by name on every call. An object that does not implement
                   // IDao fails the cast with InvalidCastException.
                   EasyPay.Model.DAO.IDao dao = 
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888755));
                    // Insert group: the action entry is compared against three accepted values.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012680)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145050164)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145049903))
                    {
                        // The insert runs only when the DAO's existence check converts to false.
                        // The ExcMessage written by the check is then replaced by the one from
                        // InsertData.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // InsertData's return value is kept in DataSource. The audit below
                            // also uses it as the record identifier.
                            DataSource = dao.InsertData(Hash, out ExcMessage);

                            // Success is an exact match with String.Empty, so a null ExcMessage
                            // takes the error branch.
                            if (ExcMessage == String.Empty)
                            {
                                // The action value is tested again to pick the audit type; the
                                // three insert values map in order to Activity1, Activity2 and
                                // Activity3.
                                if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143012680))
                                {
                                    // On insert, the audited identifier is the insert result
                                    // converted to a string, not a value read from Hash as on
                                    // update and delete.
                                    EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Activity1);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145050164))
                                {
                                    EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Activity2);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145049903))
                                {
                                    EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Activity3);
                                }
                                // All three insert variants share the same success message.
                                Message = StringTable.ResolveString(146574816);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                // The error message is a fixed resolved string, so the DAO's
                                // ExcMessage text does not reach Message.
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // Alert path: the existence check returned true, so nothing is
                            // inserted or audited and DataSource keeps its previous value.
                            Message = StringTable.ResolveString(145885502);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143013115)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053522)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053600))
                    {
                        // UpdateData runs directly; its result replaces DataSource.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        // Same exact String.Empty test as the insert path.
                        if (ExcMessage == String.Empty)
                        {
                            // Audit type follows the action value: the first update value maps to
                            // Activity1, the second to Activity2, the third to Activity3.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143013115))
                            {
                                // On update, the audited identifier comes from a request entry
                                // rather than from DataSource.
                                EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Activity1);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053522))
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Activity2);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053600))
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Activity3);
                            }
                            // The success message is the same one used for insert.
                            Message = StringTable.ResolveString(146574816);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // A failed update reports the shared fixed error text, not ExcMessage.
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Read path with no audit. Three action values call SelectDataSet; every other action
        /// value, including ones this class does not recognise, falls through to SelectData.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                // Same gate as DoSave; when it fails, DataSource and ResultType are left as they
                // were.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888755));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143377364)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144973452)
                        || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145051368))
                    {
                        // The SelectDataSet result replaces DataSource.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        // Success is set before the error check below. That order lets the check
                        // override it.
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // Default branch, so an action value not covered by either group still
                        // triggers a select.
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Uses IsEmpty rather than an equality test with String.Empty; when it is
                    // true, the fixed error text replaces the Success set above.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Three delete actions. The first two run only after the existence check returns false and
        /// are audited; the third deletes unconditionally and writes no audit. An unmatched action
        /// changes nothing but Hash.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                // Same gate entry and value as the save and load paths.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888755));

                    // First delete action: audited as Activity1.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053275))
                    {
                        // A true existence check blocks the delete and leads to the Alert branch.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);

                            if (ExcMessage == String.Empty)
                            {
                                // The audit mode is Delete, fixed here, because this entry point
                                // has no mode parameter.
                                EasyPay.Core.AuditController.WriteAudit(
                                    ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                                    EasyPay.Core.AuditController.AuditTypes.Activity1);
                                // The delete success message differs from the one used for insert
                                // and update.
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // The Alert message here is a different resolved string from the one
                            // used when the save path's existence check blocks.
                            Message = StringTable.ResolveString(145888714);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053438))
                    {
                        // The same existence gate as the first delete action.
                        if (!ValueConverter.Bool(dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);

                            if (ExcMessage == String.Empty)
                            {
                                // The request value is lowercased (culture-sensitive) before
                                // comparing. The first match gives Activity2, the second
                                // Activity3; any other value writes no audit but still reports
                                // success.
                                if (ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063889))
                                {
                                    EasyPay.Core.AuditController.WriteAudit(
                                    ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                                    EasyPay.Core.AuditController.AuditTypes.Activity2);
                                }
                                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143307671)]).ToLower() == StringTable.ResolveString(145063619))
                                {
                                    EasyPay.Core.AuditController.WriteAudit(
                                    ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                    ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                                    EasyPay.Core.AuditController.AuditTypes.Activity3);
                                }

                                // Success is reported even when neither audit branch matched.
                                Message = StringTable.ResolveString(146575083);
                                ResultType = Enums.Result.Success;


                            }
                            else
                            {
                                // Fixed error text, as in the other branches.
                                Message = StringTable.ResolveString(143364489);
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // Same Alert message as the first delete action.
                            Message = StringTable.ResolveString(145888714);
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145888703))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);

                        if (ExcMessage == String.Empty)
                        {
                            // Shares the delete success message.
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;

                        }
                        else
                        {
                            // DAO failure gives the fixed error text.
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
