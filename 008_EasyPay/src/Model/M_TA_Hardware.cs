/*
 * Saves, loads and deletes TA hardware records through a DAO, writing an audit entry after each
 * successful insert, update or delete. SaveData stores the CRUD mode in the dictionary and refuses
 * Save or Update when the DAO reports a matching record. Otherwise it inserts or updates, then
 * audits with the new or existing key. Load runs selects for several operations, plus one
 * operation that compares a DAO value with Users.HardwareLimit and returns a boolean. Delete is
 * blocked when the DAO's existence check returns true.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPay;

namespace EasyPay.Model
{
    ///
    /// <summary>
    /// <para>
    /// *****************************************
    /// For developer reference
    /// Project: EasyPay
    /// Function: TA_Hardware
    /// Comment:  Model for TA Hardware
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_TA_Hardware : ModelBase, IModel
    {
        public M_TA_Hardware() : base() { }

        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        /// <summary>
        /// Returns null for any input.
        /// </summary>
        private object BindControl(object c, bool bindChildren)
        {
            return null;
        }

        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893883));
                    // The CRUD mode is stored in the dictionary before the DAO is called, so the
                    // DAO's check and write receive it.
                    Hash[StringTable.ResolveString(143011686)] = mode;

                    // IModel.Save passes OverWrite, which neither condition matches. That call
                    // writes nothing and sets no result.
                    if (mode == EasyPay.Enums.CRUDMode.Save || mode == EasyPay.Enums.CRUDMode.Update)
                    {
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(145893845);
                            ExcMessage = StringTable.ResolveString(145893845);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            // id holds the DAO's return value. Only the Save branch uses it, as
                            // the key recorded in the audit.
                            int id = 0;
                            if (mode == EasyPay.Enums.CRUDMode.Save)
                            {
                                id = dao.InsertData(Hash, out ExcMessage);
                            }
                            else if (mode == EasyPay.Enums.CRUDMode.Update)
                            {
                                id = dao.UpdateData(Hash, out ExcMessage);
                            }

                            // On error, Message gets a fixed text. The final message block below
                            // is skipped because ExcMessage is still non-empty.
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = EasyPay.Enums.Result.Error;
                            }
                            else
                            {
                                if (mode == EasyPay.Enums.CRUDMode.Save)
                                {
                                    int val = ValueConverter.Int(id);
                                    // A new record is audited with the id returned by InsertData,
                                    // together with two descriptive entries from the dictionary.
                                    AuditController.WriteAudit(val.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(145106793)]), ValueConverter.Str(Hash[StringTable.ResolveString(145119388)]), null, mode, AuditController.AuditTypes.Hardware);
                                    ExcMessage = string.Empty;
                                    ResultType = EasyPay.Enums.Result.Success;
                                }
                                else if (mode == EasyPay.Enums.CRUDMode.Update)
                                {
                                    // An update is audited with the key entry from the dictionary,
                                    // because UpdateData's return value is not used as the key.
                                    AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(145119907)]).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(145106793)]), ValueConverter.Str(Hash[StringTable.ResolveString(145119388)]), null, mode, AuditController.AuditTypes.Hardware);
                                    ExcMessage = string.Empty;
                                    ResultType = EasyPay.Enums.Result.Success;
                                }
                            }
                            // On success, Message is chosen from this entry after the branches
                            // above. On error, the error message set above is kept.
                            if (ValueConverter.IsEmpty(ExcMessage))
                            {
                                // The choice depends on a separate dictionary entry, not on mode,
                                // so an Update request can still receive the first text.
                                Message = ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143380346) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146578743);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// It is used to Load the data
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893883));
                    // Three operation values share one SelectData call with the full dictionary.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145120290) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145119836) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145656875))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145119580))
                    {
                        // A new DAO replaces the one created above, built from the same name.
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893883));
                        // The DAO value is converted to int and compared with the limit. For
                        // example, with a limit of 5, a value of 5 or more gives true and 4 gives
                        // false.
                        int i = ValueConverter.Int(dao.SelectObject(Hash, out ExcMessage));
                        if (i >= Users.HardwareLimit)
                        {
                            DataSource = true;
                        }
                        else
                        {
                            DataSource = false;
                        }
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    // A DAO message turns Success into Error with a fixed text. ExcMessage keeps
                    // the DAO's detail.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = EasyPay.Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// It is used to delete Hardware
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The DAO is created before the selector check, so it is built even when nothing
                // else runs.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893883));
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {

                    // A true check blocks the delete with Alert and an early return.
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = StringTable.ResolveString(145893819);
                        ExcMessage = StringTable.ResolveString(145893819);
                        ResultType = EasyPay.Enums.Result.Alert;
                        return;
                    }
                    else
                    {
                        int i = 0;
                        i = dao.DeleteData(Hash, out ExcMessage);
                        // Only a negative return counts as failure. ExcMessage is not consulted,
                        // so any return of zero or more leads to Success and an audit entry.
                        if (i < 0)
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = EasyPay.Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146574924);
                            ResultType = EasyPay.Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(145119907)]), string.Empty, string.Empty, null, EasyPay.Enums.CRUDMode.Delete, AuditController.AuditTypes.Hardware);
                        }
                    }
                }
            }
        }
    }
}
