/*
 * Handles save, load and delete requests for state records by reading a HybridDictionary of
 * request values and passing it to a DAO that ObjectFactory creates by name. Each IModel entry
 * point stores the dictionary in the inherited Hash member and checks one selector entry against
 * an expected value. It then picks a DAO call by comparing the operation entry (key resolved from
 * 143289925) with several resolved strings. Results go back through the inherited DataSource,
 * Message, ExcMessage and ResultType members, which the caller reads after the call. Input that is
 * not a HybridDictionary, or whose entries match no branch, leaves those members as they were.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    ///
    /// <summary>
    /// <para>
    /// *****************************************
    /// For developer reference
    /// Project: EasyPay
    /// Function: M_State
    /// Comment:  Model for Master State
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_State : ModelBase, IModel
    {
        public M_State() : base() { }

        /// <summary>
        /// The three write entry points differ only in the CRUDMode value they hand to SaveData.
        /// </summary>
        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        /// <summary>
        /// Returns its argument as given, without reading Hash.
        /// </summary>
        private object BindControl(object c, bool bindChildren) { return c;}

        /// <summary>
        /// It is used to save or update the State
        /// </summary>
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            // Any other argument type is ignored and no result member is written.
            if (c is HybridDictionary)
            {
                // The dictionary is kept on the model so that every later lookup and DAO call in
                // this method works from the same instance the caller passed.
                Hash = (HybridDictionary)c;
                
                // DAO work happens only when this selector entry matches. Otherwise the method
                // ends with the result members untouched.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) )
                {
                    // The DAO is created by name on each call. The cast to IDao throws if the
                    // created object does not implement that interface, and nothing here catches
                    // it.
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143383713));
                    
                    // The operation entry picks one of four branches. Each branch first asks the
                    // DAO whether a matching record exists, and writes only when the DAO reports
                    // none.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115483))
                    {
                        // CheckRecordExist also fills ExcMessage. When it returns false, the
                        // insert's own out value overwrites that text, so only the insert's
                        // message reaches the check at the end.
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // The DAO's return value becomes DataSource. Success is set before
                            // ExcMessage is examined, and the check after the branches turns it
                            // into Error when ExcMessage is not empty.
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574911);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        else
                        {
                            // A duplicate puts the same resolved text into both Message and
                            // ExcMessage and returns early. This early return stops the final
                            // ExcMessage check from replacing the Alert with Error.
                            Message = StringTable.ResolveString(145907610);
                            ExcMessage = StringTable.ResolveString(145907610);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115572))
                    {
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // This branch updates rather than inserts, behind the same duplicate
                            // guard as the first branch.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574870);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145907610);
                            ExcMessage = StringTable.ResolveString(145907610);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115544))
                    {
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // Same insert path as the first branch. A duplicate here reports
                            // different resolved texts for Message and ExcMessage.
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574911);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145893966);
                            ExcMessage = StringTable.ResolveString(145893901);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115154))
                    {
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // Update path. Its duplicate text is the one the previous branch puts
                            // into ExcMessage.
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            Message = StringTable.ResolveString(146574870);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145893901);
                            ExcMessage = StringTable.ResolveString(145893901);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                    }


                    // Reached after a branch that wrote data, or when no branch matched. A
                    // non-empty ExcMessage from the DAO becomes the visible Message with Error.
                    // For example, the Success set after InsertData turns into Error if InsertData
                    // returned a message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = EasyPay.Enums.Result.Error;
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143383713));
                    
                    // All four operation values share one path, and each of them calls SelectData
                    // with the whole dictionary.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115992) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145116133) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145116122) || ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115690))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }


                    // Unlike SaveData, this shows a fixed resolved text as Message. The DAO's
                    // detail stays in ExcMessage.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = EasyPay.Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// It is used to delete State
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143383713));

                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115843))
                    {
                        // Here a true result from CheckRecordExist blocks the delete, giving Alert
                        // and an early return.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = StringTable.ResolveString(146577163);
                            ExcMessage = StringTable.ResolveString(146577163);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                        else
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                            // Success depends on an exact match with string.Empty. A null
                            // ExcMessage therefore takes the Error branch and copies null into
                            // Message.
                            if (ExcMessage == string.Empty)
                            {
                                Message = StringTable.ResolveString(146575083);
                                ResultType = EasyPay.Enums.Result.Success;
                                return;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = EasyPay.Enums.Result.Error;
                                return;
                            }
                        }
                    }
                    // This is a separate if, not an else-if. It is still reached only when the
                    // first branch did not match, because every path in that branch returns.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145115779))
                    {
                        // In this branch a false existence check allows the delete, and a true one
                        // blocks it with a different alert text.
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);
                        }
                        else
                        {
                            Message = StringTable.ResolveString(145894081);
                            ExcMessage = StringTable.ResolveString(145894081);
                            ResultType = EasyPay.Enums.Result.Alert;
                            return;
                        }
                        // The outcome after the delete is decided from ExcMessage alone, using the
                        // same exact comparison with string.Empty.
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = EasyPay.Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
