/*
 * Saves, updates, loads and deletes database user configuration rows through the DAO built from
 * _instance.Get_dbuserconfiguration. It takes a HybridDictionary, stores it in Hash, and acts only
 * when its TYPE.TYPE_NAME equals TYPE.DATA. Writes are gated by CheckRecordExist: the insert or
 * update runs only when that result converts to true, and otherwise the DAO's ExcMessage becomes
 * the Message. All results are left in Message, ExcMessage, ResultType and DataSource.
 */
using System.Web;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Collections.Specialized;
using EasyPayDomain;
namespace EasyPay.Model
{
    public class M_dbuserconfiguration : ModelBase, IModel
    {
        #region Overridden/Added Methods
        public M_dbuserconfiguration()
        {

        }
        void IModel.Save(object obj)
        {
            // The mode passed here is never read; SaveLoadData branches on the operation name
            // alone.
            SaveLoadData(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Update);
        }

        object GetEntity(object obj, bool blnIsNew)
        {
            // Returns the argument unchanged; blnIsNew is not used.
            return obj;
        }

        private void SaveLoadData(object obj, Enums.CRUDMode crudMode)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao _dao = (IDao)ObjectFactory.CreateObject(_instance.Get_dbuserconfiguration);

                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.SAVE)
                    {
                        // CheckRecordExist must convert to true for the insert to run. A false
                        // result leaves the data unchanged and reports Error, with ExcMessage
                        // shown as Message.
                        if (Conversion.Bool(_dao.CheckRecordExist(Hash, out ExcMessage))== true)
                        {
                            // ExcMessage is reused as the out parameter, so any text from
                            // InsertData replaces what the check left there.
                            DataSource = _dao.InsertData(Hash, out ExcMessage);
                            Message = _instance.DataSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.UPDATE)
                    {
                        // The update follows the same gate: it runs only when CheckRecordExist
                        // converts to true.
                        if (Conversion.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)) == true)
                        {
                            DataSource = _dao.UpdateData(Hash, out ExcMessage);
                            Message = _instance.DataModified;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }

                    // A non-empty ExcMessage from either the check or the write ends as
                    // TransactionFail with Error. This also replaces the Message set from
                    // ExcMessage in the else branches above.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ExcMessage = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_dbuserconfiguration);

                    // LOADFORSETTING and LOADFORCHANGE run the same SelectData call; any other
                    // operation name leaves DataSource unchanged.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORSETTING)
                    {
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORCHANGE)
                    {
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                }

            }
        }

        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_dbuserconfiguration);
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.DELETE)
                    {
                        // DataSource keeps DeleteData's return. A failed delete shows the DAO's
                        // own text as Message instead of TransactionFail.
                        DataSource = vIdao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = _instance.Deleted;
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
        #endregion
    }
}
