/*
 * Saves, loads and deletes superannuation scheme records through one DAO created by name, choosing
 * each DAO call from the operation entry of the request dictionary. Only the first save branch
 * checks for duplicates. It temporarily switches the operation entry to another value, calls
 * CheckRecordExist, and switches the entry back before the insert. Each method ends by turning a
 * non-empty ExcMessage into Error, with that text as Message. Results are read from DataSource,
 * Message, ExcMessage and ResultType.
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
    /// Function: M_SuperannuationScheme
    /// Comment:  Model for Master SuperannuationScheme
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_SuperannuationScheme : ModelBase, IModel
    {
        public M_SuperannuationScheme() : base() { }

        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        /// <summary>
        /// Returns its argument as given.
        /// </summary>
        private object BindControl(object c, bool bindChildren) { return c;}

        /// <summary>
        /// It is used to save or update the CompanySuperannuationScheme
        /// </summary>
        private void SaveData(object c, EasyPay.Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                
                // DAO work happens only when this selector entry matches.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673) )
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893705));
                    
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145117949))
                    {
                        // The operation entry is rewritten in the dictionary the caller passed, so
                        // the DAO check runs under a different operation value. The caller can see
                        // this change.
                        Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(145120611);
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            // There is no return here. ExcMessage keeps whatever the check
                            // produced, so a non-empty value turns this Alert into Error below.
                            Message = StringTable.ResolveString(145893666);
                            ResultType = EasyPay.Enums.Result.Alert;
                        }
                        else
                        {
                            // The original operation value is restored before the insert. On the
                            // duplicate path the entry keeps the check value.
                            Hash[StringTable.ResolveString(143289925)] = StringTable.ResolveString(145117949);
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            ResultType = EasyPay.Enums.Result.Success;
                        }
                    }


                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145117659))
                    {
                        // This insert branch and the two update branches below write without any
                        // existence check.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145117406))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145121234))
                    {
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }

                    // Shared by every branch. DAO text becomes Message, and Error replaces the
                    // Success or Alert set above.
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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893705));
                    
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145118429))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145118052))
                    {
                        // This single operation calls SelectDataSet. The other operations call
                        // SelectData, each with the full dictionary.
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145118009))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145118164))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143029052))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }

                    // Same error conversion as in SaveData: the DAO's text is shown directly as
                    // Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = EasyPay.Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// It is used to delete CompanySuperannuationScheme
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893705));
                    // Two operation values lead to the same DeleteData call. Neither runs an
                    // existence check first.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145120818))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145120963))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                    }
                    // Success is set before this check, so a DAO message turns it into Error with
                    // that text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = EasyPay.Enums.Result.Error;
                    }
                }
            }
        }
    }
}
