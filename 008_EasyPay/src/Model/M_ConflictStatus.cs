/*
 * Reads conflict status data for settling and reviewing. Load chooses between SelectDataSet and
 * SelectData according to the function mode, and reports DAO errors through the inherited Message
 * and ResultType. The write entry points only store the request in Hash, so none of them calls a
 * DAO or changes DataSource.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace EasyPay.Model
{
    public class M_ConflictStatus : ModelBase, IModel
    {
        public M_ConflictStatus()
            : base()
        {
        }

        void IModel.Save(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object C)
        {
            CrudMethods(C, Enums.CRUDMode.Update);
        }

        private Object validate(Object C, bool Server)
        {
            return C;
        }

        private void CrudMethods(Object C, Enums.CRUDMode crudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                }
            }
        }

        void IModel.Load(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;

                // The DAO is created before the model method is checked, so it exists even when no
                // branch runs.
                IDao Dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_ConflictStatus");

                if (ValueConverter.Str(Hash[Constants.ModelMethod]) == StringTable.ResolveString(143281673))
                {
                    // The settle mode, the review mode and the manual AGIMAGI mode all return a
                    // data set through SelectDataSet. Settle-show alone uses SelectData.
                    if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.ConflictStatusSettle)
                    {
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.ConflictStatusReview || ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.HarmonysManualAGIMAGI)
                    {
                        DataSource = Dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.FunctionMode]) == Constants.ConflictStatusSettleShow)
                    {
                        DataSource = Dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // The check follows all three branches. With an unmatched mode, ExcMessage
                    // keeps whatever value it already had.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ErrorMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
            }
        }
    }
}
