/*
 * Saves, loads and deletes TA location records through a DAO. The CRUD mode goes into the
 * dictionary, Save or Update is refused when CheckRecordExist reports true, and success is audited
 * with the new or existing key. An insert or update error returns early with a fixed text, so the
 * final message choice runs only on success. Delete calls the DAO with no existence check and
 * judges the result only by whether the return value is negative.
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
    /// Function: TA_Location
    /// Comment:  Model for TA Location
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_TA_Location : ModelBase, IModel
    {
        public M_TA_Location() : base() { }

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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633887));   
                    // The mode is written into the dictionary before CheckRecordExist and the
                    // write, so both DAO calls receive it.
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
                            // Only the Save branch uses id, as the audited key of the new record.
                            int id = 0;
                            if (mode == EasyPay.Enums.CRUDMode.Save)
                            {
                                id = dao.InsertData(Hash, out ExcMessage);
                            }
                            else if (mode == EasyPay.Enums.CRUDMode.Update)
                            {
                                id = dao.UpdateData(Hash, out ExcMessage);
                            }
                            
                            // Unlike the save-error path in the hardware model, this returns at
                            // once, which skips the message choice below.
                            if (!ValueConverter.IsEmpty(ExcMessage))
                            {
                                Message = StringTable.ResolveString(143364489);
                                ResultType = EasyPay.Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                if (mode == EasyPay.Enums.CRUDMode.Save)
                                {
                                    int val = ValueConverter.Int(id);
                                    AuditController.WriteAudit(val.ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(145730640)]), ValueConverter.Str(Hash[StringTable.ResolveString(145730685)]), null, mode, AuditController.AuditTypes.Location);
                                    ExcMessage = string.Empty;
                                    ResultType = EasyPay.Enums.Result.Success;
                                }
                                else if (mode == EasyPay.Enums.CRUDMode.Update)
                                {
                                    // An update is audited with the key entry from the dictionary
                                    // rather than with UpdateData's return value.
                                    AuditController.WriteAudit(ValueConverter.Int(Hash[StringTable.ResolveString(143337962)]).ToString(), ValueConverter.Str(Hash[StringTable.ResolveString(145730640)]), ValueConverter.Str(Hash[StringTable.ResolveString(145730685)]), null, mode, AuditController.AuditTypes.Location);
                                    ExcMessage = string.Empty;
                                    ResultType = EasyPay.Enums.Result.Success;
                                }
                            }
                            // This runs after the branches above and replaces their Message.
                            // It is reached only when the save succeeded.
                            Message = ValueConverter.Str(Hash[StringTable.ResolveString(143174654)]) == StringTable.ResolveString(143380346) ? StringTable.ResolveString(146575280) : StringTable.ResolveString(146578743);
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633887));

                    // This condition and the next make the same SelectData call, so three
                    // operation values reach it in total.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145656875) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145731009))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144318915))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }

                    // A DAO message turns Success into Error with a fixed text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = EasyPay.Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// It is used to delete Location
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // The DAO is created before the selector check, so it is built even when nothing
                // else runs.
                IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146633887)); 
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {                
                    int i = 0;
                    i = dao.DeleteData(Hash, out ExcMessage);
                    // Only a negative return counts as failure. ExcMessage is not checked, so any
                    // return of zero or more gives Success and writes the audit entry.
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
                        // The delete audit uses the key entry's text, with code and name passed as
                        // empty strings.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(143337962)]), string.Empty, string.Empty, null, EasyPay.Enums.CRUDMode.Delete, AuditController.AuditTypes.Location);
                    }
                }
            }
        }
    }
}
