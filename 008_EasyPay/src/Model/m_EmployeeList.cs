/*
 * Serves list reads in which the request names the DAO to use: Load creates that DAO from
 * DAO_OBJECT and returns its SelectData result. Create, Update and Save reach an empty private
 * Save, and Delete is empty, so those calls change nothing.
 */
namespace EasyPay.Model
{
    using System.Collections.Specialized;
    using NHibernate;
    using DataConstants = EasyPayConstants.DataConstants;
    using Enums = EasyPay.Enums;
    using EasyPay.Model.DAO;

    public class M_EmployeeList : ModelBase, IModel
    {

        public M_EmployeeList()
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
                    // The DAO type comes from the request's DAO_OBJECT value, not from a fixed
                    // constant, so the caller must supply a name that ObjectFactory can create.
                    IDao _dao = (IDao)ObjectFactory.CreateObject(Conversion.ValueConverter.Str(Hash[DataConstants.DAO_OBJECT]));
                    this.DataSource = _dao.SelectData(Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.Success;
                    // A non-empty ExcMessage from the select turns the preset Success into an
                    // Error with the load-error message.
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
