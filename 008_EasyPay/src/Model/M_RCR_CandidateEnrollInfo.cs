/*
 * Runs the IModel operations for candidate enrollment records, each taking a HybridDictionary of
 * request values and acting only when its application key matches Application_Key. Saving picks
 * insert or update from P_MODE, and loading returns a DataSet for either of two modes. Deleting
 * first asks a separate checking DAO whether a related record exists and refuses to delete if it
 * does. Outcomes go through the inherited DataSource, ResultType and Message, with errors read
 * from the static Utils.ExcMessage.
 */
using System.Collections.Specialized;

using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_RCR_CandidateEnrollInfo: ModelBase, IModel
    {
        public M_RCR_CandidateEnrollInfo()
        {
        }
        /// <summary>
        /// Save, Create and Update differ only in the mode they pass to SaveData.
        /// </summary>
        void IModel.Save(object obj)
        {
            SaveData(obj, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Save);
        }
        void IModel.Update(object obj)
        {
            SaveData(obj, Enums.CRUDMode.Update);
        }

        private void SaveData(object obj, Enums.CRUDMode mode)
        {

            if(obj is HybridDictionary)
            {
                // The cast keeps a reference to the caller's dictionary, so later writes into Hash
                // are visible to the caller.
                Hash = (HybridDictionary) obj;

                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateEnrollInfo);

                    // Insert and update are chosen from P_MODE alone; any other value leaves
                    // DataSource, ResultType and Message untouched. On each path a resolved
                    // success message is replaced by msg_OnLoadFail when ExcMessage is non-empty.
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.INSERT_FROM_RESUME)
                    {
                        this.DataSource = dao.InsertData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146575280);
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.UPDATE_FROM_RESUME)
                    {
                        this.DataSource = dao.UpdateData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        this.Message = StringTable.ResolveString(146575327);
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        void IModel.Load(object obj)
        {
            if(obj is HybridDictionary)
            {
                Hash = (HybridDictionary) obj;
                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateEnrollInfo);
                    // Either of the two P_MODE values leads to the same SelectDataSet call; the
                    // DAO receives the whole Hash, P_MODE included.
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == StringTable.ResolveString(145715368) ||
                        ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.SELECT_BY_DATE_RANGE)
                    {
                        this.DataSource = dao.SelectDataSet(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        void IModel.Delete(object obj)
        {
            if(obj is HybridDictionary)
            {
                Hash = (HybridDictionary) obj;
                if(ValueConverter.Str(Hash[ApplicationKeyPrefix.ApplicationKey]) == Application_Key)
                {
                    // Delete mode is written into the caller's dictionary before the check, so the
                    // checking DAO sees it in Hash.
                    Hash[Driver.MY_MODE] = Enums.CRUDMode.Delete;
                    // The existence check and the delete both go through this checking DAO, not
                    // the one used for load and save.
                    IDao dao = (IDao) ObjectFactory.CreateObject(DAOKeyPrefix.RCR_CandidateEnrollInfo_Check);
                    if(ValueConverter.Str(Hash[Driver.P_MODE]) == Function_String.DELETE_BY_CV_ID)
                    {
                        // If a record exists, Message and ExcMessage both get MSG_RECORD_EXIST,
                        // ResultType becomes Alert, and the method returns before DeleteData can
                        // run.
                        if(dao.CheckRecordExist(Hash, out Utils.ExcMessage))
                        {
                            Message = EasyPay.Utils.Message.MSG_RECORD_EXIST;
                            Utils.ExcMessage = EasyPay.Utils.Message.MSG_RECORD_EXIST;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        this.DataSource = dao.DeleteData(Hash, out Utils.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if(ValueConverter.IsEmpty(EasyPay.Utils.Utils.ExcMessage)==false)
                        {
                            this.Message = EasyPay.Utils.Message.msg_OnLoadFail;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
    }
}
