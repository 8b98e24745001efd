/*
 * Loads reminder data for a screen from a HybridDictionary that is stored in the shared Hash
 * field. When the OPERATION entry is INSERT_OPERATION, the GRIDLOAD and DELETE selectors both
 * query through the MODEL_REMINDER_GENERATION DAO. The FILTERDESK selector hands back the user's
 * DtAppResources table without calling any DAO. A non-empty ExcMessage after either branch turns
 * the result into Error with CHECK_FOR_ERROR.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_Reminder : ModelBase, IModel
    {
        #region Constructors

        public M_Reminder()
            : base()
        {
        }
        #endregion

        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }
        private object GetData(object c, bool IsNew)
        {

            return c;
        }
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                // Hash is stored for the other methods of the model base.
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    // The DAO is created only in the branch that needs it; FILTERDESK never
                    // creates one.
                    IDao dao = null;
                    // The grid and DELETE selectors run the same SelectData query.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.GRIDLOAD || ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.DELETE)
                    {
                       dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_REMINDER_GENERATION);
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    } 
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.FILTERDESK)
                    {
                        // The resource table comes from Users, so the result reflects the current
                        // user's data already in memory.
                        DataSource = Users.DtAppResources;
                        ResultType = Enums.Result.Success;
                    }

                    // Any text in ExcMessage overrides the Success set by either branch.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.CHECK_FOR_ERROR;
                        this.ResultType = Enums.Result.Error;

                    }
                }
            }
        }
        /// <summary>
        /// Delete operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {     
                }
            }
        }
    }
}
