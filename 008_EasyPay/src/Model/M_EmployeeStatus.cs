/*
 * Employee-status requests arrive as a HybridDictionary and are handed to a DAO obtained by name
 * from ObjectFactory; no domain entity or NHibernate session is used here. Save, Create and Update
 * all funnel into SaveRecord, whose branch is chosen by an action value in the dictionary rather
 * than by the CRUD mode. Load and Delete follow the same shape: check a routing value, create the
 * DAO, match the action, and call one DAO method. Outcomes are reported only through the inherited
 * Hash, DataSource, Message, ExcMessage and ResultType members, which the caller reads after the
 * call.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    public class M_EmployeeStatus : ModelBase, IModel
    {
        /// <summary>
        /// SaveRecord in this class never reads the mode passed here, so Save, Create and Update
        /// differ only in what the dictionary asks for.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveRecord(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            SaveRecord(c, Enums.CRUDMode.Update);
        }
        private object CreateToDomainObject(object c, bool createFresh)
        {
            return c;
        }
        private void SaveRecord(object c, Enums.CRUDMode mode)
        {
            // A non-dictionary argument is ignored: no member is touched, so Message and
            // ResultType keep whatever an earlier call on this instance left.
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                // A request whose routing value does not match falls through with no DAO call and
                // no change to the result members.
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146619238));
                    // This action inserts without any duplicate check; the next branch asks the
                    // DAO first.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144504348))
                    {
                        DataSource = crudObject.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574911);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144500986))
                    {
                        // When CheckRecordExist reports an existing record, the insert is skipped,
                        // DataSource is left as it was, and the result is Alert rather than Error.
                        if (ValueConverter.Bool(crudObject.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            Message = StringTable.ResolveString(146619261);
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            DataSource = crudObject.InsertData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574911);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144503819))
                    {
                        // This action value and the next one both call UpdateData with the whole
                        // dictionary and report the same success text.
                        DataSource = crudObject.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574870);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144504609))
                    {
                        DataSource = crudObject.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574870);
                        ResultType = Enums.Result.Success;
                    }
                    // ExcMessage is written by whichever DAO call ran; a non-empty value replaces
                    // the success text with the DAO's own message and flags Error. If no action
                    // matched, ExcMessage still holds its value from before this call and is
                    // tested as such.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Load runs SelectData for any of five action values. The DAO receives the whole
        /// dictionary, so which rows come back depends on the other keys it reads, not on which
        /// branch matched.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146619238));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501843))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501613))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501517))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501720))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501357))
                    {
                        DataSource = crudObject.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // On a DAO error the user-facing Message becomes a fixed table text, while
                    // ExcMessage keeps the DAO's own detail.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Delete has two actions: one refuses when CheckRecordExist reports true, and the other
        /// deletes straight away.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = ((HybridDictionary)c);
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    IDao crudObject = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146619238));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501390))
                    {
                        // A true existence result blocks the delete with an Alert, so DeleteData
                        // never runs for that record.
                        if (ValueConverter.Bool(crudObject.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            Message = StringTable.ResolveString(146619228);
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            DataSource = crudObject.DeleteData(Hash, out ExcMessage);
                            // Success requires ExcMessage to equal string.Empty exactly; any other
                            // value, null included, is reported as Error with that value as the
                            // message.
                            if (ExcMessage == string.Empty)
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
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144501074))
                    {
                        // This action skips the existence check used by the first one and deletes
                        // directly.
                        DataSource = crudObject.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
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
                }
            }
        }
    }
}
