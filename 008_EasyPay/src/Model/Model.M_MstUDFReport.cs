/*
 * Saves, loads and deletes user-defined report records through the DAO built for
 * DaoName.G_MstUDFReport, reading the request from a HybridDictionary kept in the inherited Hash.
 * Save and Update first ask the DAO whether the record already exists and stop with an Alert if it
 * does, while Create goes straight to the write. The MODE key then chooses InsertData or
 * UpdateData, and Load and Delete likewise choose SelectData or DeleteData. Outcomes are reported
 * through DataSource, Message, ExcMessage and ResultType.
 */
namespace EasyPay.Model
{
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;

    public class M_MstUDFReport : ModelBase, IModel
{
        public M_MstUDFReport() { }

        #region IModel Members

        void IModel.Save(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            InsertUpdateSave(c, Enums.CRUDMode.Update);
        }

        private void InsertUpdateSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                
                Hash = (HybridDictionary)c;
                // The DAO is built before the ACTION check, so it is created even when nothing is
                // written.
                IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MstUDFReport);
               if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {


                    if (mode == Enums.CRUDMode.OverWrite || mode == Enums.CRUDMode.Update)
                    {
                        // Hash is the caller's dictionary, so writing OBJMODE leaves the CRUD mode
                        // in it after this call. CheckRecordExist receives the mode as part of the
                        // request.
                        Hash[DPKeys.OBJMODE] = mode;
                        bool res = Dao.CheckRecordExist(Hash, out ExcMessage);
                        // A true result stops the write. Message and ExcMessage both get
                        // UPDATESAVE_DONE with an Alert, and no insert or update runs.
                        if (res == true)
                        {
                            Message = AppMessages.UPDATESAVE_DONE;
                            ExcMessage = AppMessages.UPDATESAVE_DONE;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }

                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.INSERT)
                    {
                        DataSource = Dao.InsertData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        Message = AppMessages.INSERT_DONE;
                    }
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.UPDATE)
                    {
                        DataSource = Dao.UpdateData(Hash, out ExcMessage);

                        ResultType = Enums.Result.Success;
                        Message = AppMessages.UPDATE_DONE;
                    }




                    // Any DAO error from insert or update alike is reported as INSERT_FAILED with
                    // Error, replacing the success values set above.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        ResultType = Enums.Result.Error;
                        Message = AppMessages.INSERT_FAILED;
                    }


                }

          }


        }


        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MstUDFReport);

                    // Both list modes use the same SelectData call; any other MODE leaves
                    // DataSource unchanged.
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_UDF_LIST || ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.LOAD_ITEM_GRID)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // Load errors surface only as the generic MODEL_EXCEPTION text, while
                    // ExcMessage keeps the DAO detail.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppMessages.MODEL_EXCEPTION;
                        ResultType = Enums.Result.Error;
                    }
                }



            }

        }

        void IModel.Delete(object c)
        {

            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MstUDFReport);

                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.DELETE)
                    {
                        DataSource = Dao.DeleteData(Hash, out ExcMessage);
                        Message = AppMessages.DELETE_DONE;
                        ResultType = Enums.Result.Success;
                        // The success values set just above are replaced when DeleteData returns
                        // any error text.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppMessages.MODEL_EXCEPTION;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }

            }


        }

        #endregion
    }
}
