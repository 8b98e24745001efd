/*
 * Serves tax-planning scorecard requests through the Dao_TaxPlanningScoreCard DAO, keyed on
 * Command and CommandType in the caller's HybridDictionary, which is kept in the shared Hash
 * field. Only the Load path queries data, returning the DAO's dataset in DataSource; the write and
 * delete paths create the DAO without calling it.
 */
using System;
using EasyPay.Model.DAO;
using System.Collections.Specialized;
using EasyPayDomain;
using NHibernate;
using static EasyPay.Enums;
using System.Data;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_TaxPlanningScorecard : ModelBase, IModel
    {
        public M_TaxPlanningScorecard()
        {
        }

        void IModel.Save(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Save);
        }

        void IModel.Update(object ModelObject)
        {
            ExecuteDataMethod(ModelObject, Enums.CRUDMode.Update);
        }



        /// <summary>
        /// Save, Create and Update all end here, and the mode plays no part. A Search command sets
        /// the result purely from the ExcMessage already on the model.
        /// </summary>
        private void ExecuteDataMethod(object ModelObject, Enums.CRUDMode _Action)
        {
            if (ModelObject is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TaxPlanningScoreCard");
                    // The comparison is exact against string.Empty, so a null ExcMessage goes to
                    // the error branch.
                    if (this.ExcMessage == string.Empty)
                    {
                        this.Message = ErrorMessages.TaximationSaveSuccessful;

                        this.ResultType = Result.Success;

                    }
                    else
                    {
                        this.Message = ErrorMessages.RequestError;

                        this.ResultType = Result.Error;


                    }
                }
            }
        }



        void IModel.Load(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;
                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TaxPlanningScoreCard");
                    if (ValueConverter.Str(Hash[ModelKeys.CommandType]) == Action.TaximationPlanning)
                    {

                        // The scorecard comes back through SelectDataSet. ResultType is set to
                        // Success before the check below can override it.
                        DataSource = objForm.SelectDataSet(this.Hash, out ExcMessage);
                        ResultType = Result.Success;
                    }
                    // When CommandType is not TaximationPlanning, this test reads the ExcMessage
                    // left from before.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = ErrorMessages.RequestError;
                        ResultType = Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete with a Search command only creates the DAO and sets no result field.
        /// </summary>
        void IModel.Delete(object ModelObject)
        {
            if (ModelObject is HybridDictionary)
            {
                this.Hash = (HybridDictionary)ModelObject;

                if (ValueConverter.Str(Hash[ModelKeys.Command]) == Action.Search)
                {
                    DAO.IDao objForm = (DAO.IDao)ObjectFactory.CreateObject("Dao_TaxPlanningScoreCard");
                }
            }

        }


    }
}
