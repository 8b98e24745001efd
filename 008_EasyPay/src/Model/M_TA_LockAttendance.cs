/*
 * Inserts and reads attendance lock records through a DAO created by name. Each action is guarded
 * by the same selector entry and accepts a single operation value. After an insert with an empty
 * ExcMessage it writes an audit entry keyed by the insert's return value converted to text.
 * Results go to DataSource, Message, ExcMessage and ResultType.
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
    /// Function: M_LockAttendance
    /// Comment:  Model for Locking Attendance
    /// ****************************************
    /// </para>
    /// </summary>
    ///
    public class M_TA_LockAttendance : ModelBase, IModel
    {
        public M_TA_LockAttendance() : base() { }

        /// <summary>
        /// All three write entry points reach the same branch. The mode only changes what the audit
        /// entry records.
        /// </summary>
        void IModel.Save(object c) { SaveData(c, EasyPay.Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Save); }
        void IModel.Update(object c) { SaveData(c, EasyPay.Enums.CRUDMode.Update); }
        #region SAVE METHODS
        private void SaveData(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {                   
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893455));
                  
                    // Only this one operation value is handled. Any other value leaves the result
                    // members untouched.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145108522))
                    {
                        // Success and the saved text are set first, and both are replaced below if
                        // ExcMessage is not empty.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                        Message = StringTable.ResolveString(146575280);
                        // This uses exact comparison with string.Empty, so a null ExcMessage skips
                        // the audit. Whether null then counts as an error is decided by
                        // ValueConverter.IsEmpty.
                        if (ExcMessage == string.Empty)
                        {
                            // The audit key is DataSource as text, which is whatever InsertData
                            // returned.
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.ResolveString(143262103)]), ValueConverter.Str(Hash[StringTable.ResolveString(143278037)]), null, mode, AuditController.AuditTypes.Lock_Attendance);
                        }
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = EasyPay.Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion SAVE METHODS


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
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(145893455));
                    
                    // Only this operation value triggers a select. Success is set first and then
                    // replaced by Error if the DAO reports a message.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(145108882))
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = EasyPay.Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = EasyPay.Enums.Result.Error;
                        }
                    }
                }
            }
        }    
    }
}
