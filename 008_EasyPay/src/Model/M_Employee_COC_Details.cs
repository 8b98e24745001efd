/*
 * Saves, loads and deletes Employee COC records through the DAO that ObjectFactory builds from
 * _instance.Get_Employee_COC_details, taking every input as a HybridDictionary. Each IModel entry
 * stores that dictionary in Hash and acts only when its TYPE.TYPE_NAME entry equals TYPE.DATA.
 * Results are not returned; they are left in Message, ExcMessage, ResultType and, for loads,
 * DataSource. Save, Create and Update all go through SaveLoadData and differ only in the crudMode
 * they pass.
 */
using System.Web;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    /// <summary>
    ///M Employee COC TypeClass
    /// </summary>
    public class M_Employee_COC_Details : ModelBase, IModel
    {
        /// <summary>
        /// Employee COC constructor
        /// </summary>
        public M_Employee_COC_Details()
        {

        }
        #region Methods
        /// <summary>
        /// Method to save the Employee COC
        /// </summary>
        /// <param name="obj"></param>
        void IModel.Save(object obj)
        {
            // OverWrite is not Save, so a successful Save reports DataModified rather than
            // DataSaved.
            SaveLoadData(obj, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Method to create the Employee COC
        /// </summary>
        /// <param name="obj"></param>
        void IModel.Create(object obj)
        {
            // Only this mode yields the DataSaved message; whether the row is inserted or updated
            // is still decided by SPCOCPID.
            SaveLoadData(obj, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Method to update the Employee COC
        /// </summary>
        /// <param name="obj"></param>
        void IModel.Update(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Method to save or update Employee COC
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="crudMode"></param>
        private void SaveLoadData(object obj, Enums.CRUDMode crudMode)
        {
            // A non-HybridDictionary input, or a type other than TYPE.DATA, leaves every result
            // field as it was.
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                string exceMessage = string.Empty;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_COC_details);
                    // The key, not crudMode, picks insert or update: an SPCOCPID of 0 or below
                    // inserts, while a value such as 42 updates that existing row.
                    if (Conversion.Int(Hash["SPCOCPID"]) <= 0)
                    {
                        vIdao.InsertData(Hash, out exceMessage);
                    }
                    else
                    {
                        vIdao.UpdateData(Hash, out exceMessage);
                    }
                    // exceMessage starts empty and only the DAO fills it through its out
                    // parameter, so an empty value after the call means the write succeeded.
                    if (exceMessage == string.Empty)
                    {
                        // Example: Create with a successful write gives DataSaved; Save or Update
                        // with a successful write give DataModified.
                        Message = (crudMode == Enums.CRUDMode.Save) ? _instance.DataSaved : _instance.DataModified;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        ResultType = Enums.Result.Error;
                        Message = _instance.TransactionFail;
                        ExcMessage = exceMessage;
                    }
                }
            }
        }
        /// <summary>
        /// Method to load Employee COC
        /// </summary>
        /// <param name="obj"></param>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = null;
                    // LOADFORCREATE and LOADFORUPDATE run the same SelectData call; any other
                    // operation name leaves DataSource unchanged.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORCREATE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_COC_details);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORUPDATE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_COC_details);
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Success is set before this check, so a DAO error turns it into Error; on
                    // success Message is left untouched.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Method to delete Employee COC
        /// </summary>
        /// <param name="obj"></param>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_COC_details);
                    // Delete needs both TYPE.DATA and the DELETE operation name; otherwise no
                    // result field is set.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.DELETE)
                    {
                        vIdao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage != string.Empty)
                        {
                            Message = _instance.TransactionFail;
                            ResultType = Enums.Result.Error;
                        }
                        else
                        {
                            Message = _instance.Deleted;
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
