/*
 * Runs saves, loads and deletes for quote-style entries entirely through stored-procedure DAOs. It
 * acts only on requests marked as screen data and builds no NHibernate entity. Save and Delete use
 * the DAO named "Pr_Quote_Save". After a successful insert, update or delete, they write an audit
 * entry whose type depends on the AppModule value in Hash: the "Pr_Quote_Save" name gives a
 * thought-of-the-day entry, and the Joke constant gives a joke-of-the-day entry. Load picks
 * between that DAO and SProcTableScreenData by StoreProcedureName. Outcomes go to the inherited
 * Message, ExcMessage, ResultType and DataSource.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Web;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Quote : ModelBase, IModel
    {
        #region Constructor

        public M_Quote()
        {
        }

        #endregion

        #region IModel Members

        void IModel.Save(Object input)
        {
            Save(input, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object input)
        {
            Save(input, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object input)
        {
            Save(input, Enums.CRUDMode.Update);
        }


        /// <summary>
        /// Returns its argument unchanged; no fields are mapped here.
        /// </summary>
        private object Mapper(object input, bool isInsert)
        {
            return input;
        }

        /// <summary>
        /// Acts only for screen-data requests. The CRUD mode from Create, Update or Save is used
        /// only as the mode passed to the audit writer; the procedure name in Hash chooses the DAO
        /// call.
        /// </summary>
        private void Save(Object input, Enums.CRUDMode mode)
        {

            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("Pr_Quote_Save");
                    // For an insert, the DAO's return value is stored in DataSource and, converted
                    // to a string, becomes the audited record id.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcInsert)
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);

                        // An audit entry is written only when ExcMessage is exactly empty and
                        // AppModule matches one of the two values. For example, AppModule
                        // "Pr_Quote_Save" with no error writes a thought-of-the-day entry using
                        // ThoughtHead and ThoughtDetail from Hash.
                        if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == "Pr_Quote_Save")
                        {
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[DefineModulePropert.ThoughtHead]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtDetail]), null, mode, AuditController.AuditTypes.Thought_Of_The_Day);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == DefineModuleMethods.Joke)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[DefineModulePropert.ThoughtHead]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtDetail]), null, mode, AuditController.AuditTypes.Joke_Of_The_Day);
                        }
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcUpdate)
                    {
                        // For an update, the audited id comes from ThoughtPid in Hash, not from
                        // the DAO result.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == "Pr_Quote_Save")
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[DefineModulePropert.ThoughtPid]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtHead]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtDetail]), null, mode, AuditController.AuditTypes.Thought_Of_The_Day);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == DefineModuleMethods.Joke)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[DefineModulePropert.ThoughtPid]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtHead]), ValueConverter.Str(Hash[DefineModulePropert.ThoughtDetail]), null, mode, AuditController.AuditTypes.Joke_Of_The_Day);
                        }
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcCreateNew)
                    {
                        // CreateNew, Search, Other and GetView all call UpdateData and write no
                        // audit entry, whatever AppModule holds.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcSearch)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }

                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcOther)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }

                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcGetView)
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                    }

                    // A null ExcMessage fails this test. If no procedure name matched, the earlier
                    // ExcMessage decides the outcome.
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                        Message = DefineModuleErroMsg.SavedSuccessfully;
                    }
                    else
                    {
                        // A failure here is reported as Alert, not Error, and the DAO text becomes
                        // Message.
                        ResultType = Enums.Result.Alert;
                        Message = ExcMessage;
                        return;
                    }

                }
            }

        }

        /// <summary>
        /// Load handles screen data only and picks the DAO by StoreProcedureName.
        /// </summary>
        void IModel.Load(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("Pr_Quote_Save");
                    // CreateNew and GetView keep the "Pr_Quote_Save" DAO built above and call
                    // SelectData on it.
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcCreateNew)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcGetView)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcUpdate)
                    {
                        // Update, Other and Search replace the first DAO with an
                        // SProcTableScreenData DAO before selecting.
                        dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcOther)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcSearch)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(SProcTableScreenData);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage turns the Success above into Error. No return
                    // follows, but nothing comes after this check anyway.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Unable to load record from new question";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete works only for screen data, and only the StoreProcDelete name calls DeleteData.
        /// </summary>
        void IModel.Delete(Object input)
        {
            if (input is HybridDictionary)
            {
                Hash = (HybridDictionary)input;
                if (ValueConverter.Str(Hash[DefineModuleMethods.DataFor]) == DefineModuleMethods.ScreenData)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("Pr_Quote_Save");
                    if (ValueConverter.Str(Hash[DefineModuleMethods.StoreProcedureName]) == DefineModuleMethods.StoreProcDelete)
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);

                        // After a delete with no error, the audit entry carries ThoughtPid from
                        // Hash, empty head and detail texts, and the Delete mode, typed by
                        // AppModule as in Save.
                        if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == "Pr_Quote_Save")
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[DefineModulePropert.ThoughtPid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Thought_Of_The_Day);
                        }
                        else if (ExcMessage == string.Empty && ValueConverter.Str(Hash[DefineModuleMethods.AppModule]) == DefineModuleMethods.Joke)
                        {
                            AuditController.WriteAudit(ValueConverter.Str(Hash[DefineModulePropert.ThoughtPid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Joke_Of_The_Day);
                        }
                    }
                    // Compares against string.Empty, so null also counts as failure. If
                    // StoreProcedureName was not StoreProcDelete, no delete ran, and the earlier
                    // ExcMessage decides.
                    if (ExcMessage != string.Empty)
                    {
                        Message = "Unable to load record from new question";
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    // Reached only when ExcMessage is empty, which includes a request that named
                    // no delete procedure.
                    Message = DefineModuleErroMsg.DeletedSuccessfully;
                    ResultType = Enums.Result.Success;
                }

            }

        }
        #endregion
    }
}
