/*
 * Handles save, load and delete requests from a HybridDictionary, following the same
 * gate-and-action pattern with a DAO created by name. Insert, update and delete each write an
 * audit whose type comes from a separate request entry: one value gives Project_Status, another
 * gives Project_Priority, and any other value gives Project_Category. No branch runs an existence
 * check. Errors put the DAO's ExcMessage text into Message. The outcome is read from the inherited
 * DataSource, Message and ResultType after each call.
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
    /// Shares the IModel surface and inherited state with the other model classes; only the DAO
    /// name and the action values differ.
    /// </summary>
    public class M_TS_ProjectProperties : ModelBase, IModel
    {
        /// <summary>
        /// Holds no state of its own.
        /// </summary>
        public M_TS_ProjectProperties()
        {
        }
        #region IModel Members
        void IModel.Save(object obj)
        {
            // OverWrite mode reaches only the audit record.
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
        /// There is one insert action and one update action. Success is set first in both branches
        /// and overridden by the shared ExcMessage check at the end, so the order of those steps
        /// decides the final result.
        /// </summary>
        private void DoSave(Object obj, Enums.CRUDMode mode)
        {
            // Any other argument type is ignored.
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                // The gate entry must equal the fixed resolved value, or nothing happens.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // Creates a different DAO from the one the other two model classes use, cast
                    // to IDao.
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888661));
                    // The insert runs with no existence check.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145054768))
                    {

                        // The insert result is kept in DataSource and later used as the audited
                        // identifier.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // The audit is written only on an exact String.Empty match.
                        if (ExcMessage == System.String.Empty)
                        {
                            // This entry decides the audit type. Its first value gives
                            // Project_Status, its second Project_Priority, and any other value,
                            // including a missing entry, gives Project_Category.
                            if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052366)) //Status
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Project_Status);
                            }
                            else if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052146)) //Priority
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Project_Priority);
                            }
                            else
                            {
                                EasyPay.Core.AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                                ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                                EasyPay.Core.AuditController.AuditTypes.Project_Category);
                            }
                        }
                        // Success is set even when the insert failed; the check after both
                        // branches replaces it in that case.
                        Message = StringTable.ResolveString(146574911);
                        ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145054230))
                    {
                        // The update runs with no existence check and replaces DataSource.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        // The update path tests with IsEmpty, while the insert path compares with
                        // String.Empty.
                        if (ValueConverter.IsEmpty(ExcMessage))
                        {
                        // The audit type is chosen the same way as on insert, but the identifier
                        // comes from a request entry.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052366))
                        {
                            //Status
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Project_Status);
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052146))
                        {
                            //Priority
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Project_Priority);
                        }
                        else
                        {
                            //Category
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, mode,
                            EasyPay.Core.AuditController.AuditTypes.Project_Category);
                        }
                        }
                        // As on insert, this provisional Success can be overridden below.
                        Message = StringTable.ResolveString(146574870);
                        ResultType = Enums.Result.Success;
                    }
                    // Runs after either branch. If the action matched neither branch, this call
                    // has not set ExcMessage, so its earlier value decides whether Message and
                    // ResultType change.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // The raw DAO message is shown, unlike M_TS_ProjectActivity, which uses a
                        // fixed text.
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Three action values each call SelectData in the same way. Any other value leaves
        /// DataSource and ResultType as they were, though the error check below still runs.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888661));
                    // The three branches differ only in which action value they accept.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145052387))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145055586))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145055267))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Also runs when no branch matched, using whatever ExcMessage held before.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        // A failed load reports the fixed error text, not ExcMessage.
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// One delete action, with no existence check. The result check sits outside that branch,
        /// so Message and ResultType are set even when the action does not match.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao dao =
                        (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145888661));

                    // Only this action value reaches DeleteData.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145053930))
                    {
                        // DataSource takes the delete result.
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == String.Empty)
                        {
                        // The audit type is chosen by the same rule as in DoSave; only
                        // Project_Status and Project_Priority need an exact match, and every other
                        // value falls to Project_Category.
                        if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052366)) //Status
                        {
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                            EasyPay.Core.AuditController.AuditTypes.Project_Status);
                        }
                        else if (ValueConverter.Str(Hash[StringTable.ResolveString(145052411)]) == StringTable.ResolveString(145052146)) //Priority
                        {
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                            EasyPay.Core.AuditController.AuditTypes.Project_Priority);
                        }
                        else            //Category
                        {
                            EasyPay.Core.AuditController.WriteAudit(
                            ValueConverter.Str(Hash[StringTable.ResolveString(143263741)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734884)]),
                            ValueConverter.Str(Hash[StringTable.ResolveString(144734868)]), null, Enums.CRUDMode.Delete,
                            EasyPay.Core.AuditController.AuditTypes.Project_Category);
                        }
                        }
                    }
                    // If the action did not match, this test uses the ExcMessage left from an
                    // earlier call on the same instance.
                    if (ExcMessage == String.Empty)
                    {
                        Message = StringTable.ResolveString(146575083);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // A failed delete shows the DAO message itself.
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
