/*
 * Handles religion records through the DAO stored under MODEL_RELIGION_FACADE, using a
 * HybridDictionary that each entry point stores in the shared Hash field. Saving goes through the
 * private Save. There the SELECTOR entry, not the CRUD mode passed in, chooses between insert and
 * update. Both paths run a duplicate check first and report Alert when it finds a match. Load
 * returns EDIT and DELETE data through SelectData. Delete calls DeleteData and treats a negative
 * count as an error. Every path requires the OPERATION entry to equal INSERT_OPERATION.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using NHibernate.Criterion;

namespace EasyPay.Model
{
    public class M_Religion : ModelBase, IModel
    {
        #region Constructors

        public M_Religion()
            : base()
        {
        }
        #endregion
        #region IModel Members
        void IModel.Save(object c)
        {
            // Save picks insert or update from the SELECTOR entry, so the mode passed here does
            // not change which write runs.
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
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        private object GetData(object c, bool IsNew)
        {
            return c;
        }
        /// <summary>
        /// Save operation for <see cref="IModel"/> class
        /// </summary>
        /// <param name="c">The <see cref="HybridDictionary"/> holding the values</param>
        /// <param name="e">The <see cref="Enums.CRUDMode"/> enumeration</param>
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    // One DAO instance serves both the SAVE and the UPDATE branch.
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_RELIGION_FACADE);

                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.SAVE)
                    {
                        // CRUD_MODE is written into the dictionary before the duplicate check, so
                        // the DAO receives the mode along with the record's values.
                        Hash[Constants.CRUD_MODE] = Enums.CRUDMode.Save;//Save
                        // A match stops the write. Both Message and ExcMessage become RECORDEXISTS
                        // and the result is Alert, not Error.
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.RECORDEXISTS;
                            ExcMessage = Constants.RECORDEXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // DataSource holds InsertData's return value.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        // Success is set only when the DAO returned no ExcMessage after the write.
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            this.Message = Constants.CHECK_FOR_ERROR;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        ResultType = Enums.Result.Success;
                    }
                    // This is a separate if, not an else-if, so it is tested even after the SAVE
                    // branch has run.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.UPDATE)
                    {
                        // Update mode is stored before the check, so the DAO receives it with the
                        // dictionary.
                        Hash[Constants.CRUD_MODE] = Enums.CRUDMode.Update;
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = Constants.RECORDEXISTS;
                            ExcMessage = Constants.RECORDEXISTS;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        // DataSource holds UpdateData's return value, and Success is set only if
                        // ExcMessage comes back empty.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            this.Message = Constants.CHECK_FOR_ERROR;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Load method for <see cref="M_Religion"/> class
        /// </summary>
        /// <param name="c">A free object (or null)</param>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_RELIGION_FACADE);
                    // EDIT and DELETE run the same SelectData query; other selectors leave
                    // DataSource unchanged.
                    if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.EDIT)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTOR]) == Constants.DELETE)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any DAO message overrides the Success set by either branch.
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
                // Deletion here expects INSERT_OPERATION in the OPERATION entry, not
                // DELETE_OPERATION.
                if (ValueConverter.Str(Hash[Constants.OPERATION]) == Constants.INSERT_OPERATION)
                {
                    // Delete mode is stored in the dictionary for the DAO before the call.
                    Hash[Constants.CRUD_MODE] = Enums.CRUDMode.Delete;

                    IDao dao = (IDao)ObjectFactory.CreateObject(Constants.MODEL_RELIGION_FACADE);

                    int count = 0;
                    count = dao.DeleteData(Hash, out ExcMessage);

                    // Only a negative count counts as failure. A count of 0 still reports DELETE
                    // and Success, and ExcMessage is not checked.
                    if (count < 0)
                    {
                        this.Message = Constants.CHECK_FOR_ERROR;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                    this.Message = Constants.DELETE;
                    this.ResultType = Enums.Result.Success;
                }
            }
        }

        #endregion
    }

}
