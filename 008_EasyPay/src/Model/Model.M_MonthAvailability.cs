/*
 * Loads and saves month availability data through the DAO built for DaoName.G_MonthAvailability,
 * using the HybridDictionary passed in as the request and as the inherited Hash. Save, Create and
 * Update share InsertUpdateSave, which only inserts, and only when MODE is DPKeys.SAVE. Load
 * selects data when MODE matches the DAO name. Delete stores the dictionary and makes no data
 * call.
 */
namespace EasyPay.Model
{
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPay.Core;

 
    public class M_MonthAvailability : ModelBase, IModel
    {
        public M_MonthAvailability() { }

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
               if (ValueConverter.Str(Hash[DPKeys.ACTION]) == CoreKeys.STR_ZERO)
                {
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MonthAvailability);

                    // Without braces only the assignment is conditional; the ExcMessage check
                    // below runs for every MODE once ACTION is zero.
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DPKeys.SAVE)
                        DataSource = Dao.InsertData(Hash, out ExcMessage);

                

                    if (ExcMessage == string.Empty)
                    {

                        // INSERT_DONE is reported whichever entry point was used. Errors show only
                        // the generic MODEL_EXCEPTION text, while ExcMessage keeps the detail.
                        Message =AppMessages.INSERT_DONE;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = AppMessages.MODEL_EXCEPTION;
                        ResultType = Enums.Result.Error;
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
                    IDao Dao = (IDao)ObjectFactory.CreateObject(DaoName.G_MonthAvailability);

                    // MODE is compared with the DAO name itself rather than a DPKeys constant, so
                    // callers must put DaoName.G_MonthAvailability into MODE to get data.
                    if (ValueConverter.Str(Hash[DPKeys.MODE]) == DaoName.G_MonthAvailability)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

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
            }

        }
        #endregion
    }
}
