/*
 * Reads employee month data through one fixed DAO. Load handles two actions on DATA_METHOD_SAVE
 * requests, month trends and target month, and both pass the request to SelectData. Save, Create,
 * Update and Delete do nothing.
 */
namespace EasyPay.Model
{
    using System.Collections.Specialized;
    using NHibernate;
    using DataConstants = EasyPayConstants.DataConstants;
    using Enums = EasyPay.Enums;
    using EasyPay.Model.DAO;

    public class M_EmployeeListMonth : ModelBase, IModel
    {

        public M_EmployeeListMonth()
        {
        }


        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
        }


        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }


        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }


        object Get(object c, bool init)
        {
            return c;
        }


        void Save(object c, Enums.CRUDMode crudmode)
        {

        }


        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_METHOD]) == DataConstants.DATA_METHOD_SAVE)
                {
                    // One DAO serves both actions; they differ only in the DAO_ACTION value the
                    // DAO receives inside Hash.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(DataConstants.OBJ_DAO_EMP_GET_EMPLOYEE_MONTH_TRENDS);
                    if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION]) == DataConstants.DAO_LOAD_GETEMOLOYEEMONTHTRENDS)
                    {
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.ValueConverter.Str(Hash[DataConstants.DAO_ACTION])
                        == DataConstants.DAO_LOAD_GETEMOLOYEETARGETMONTH)
                    {
                        this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // The error check runs even when neither action matched, so it sees whatever
                    // ExcMessage the instance already held.
                    if (!Conversion.ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = DataConstants.DATA_MSG_LOAD_ERROR;
                        this.ResultType = Enums.Result.Error;
                    }
                }

            }
        }

        void IModel.Delete(object c)
        {

        }
    }
}
