/*
 * Read-only model for appraisal form detail reports. Load sends one of three client modes to the
 * report DAO's SelectData and marks the result as an error when ExcMessage is not empty.
 * SaveObject and Delete have empty bodies, so Save, Create, Update and Delete accept any argument
 * and change nothing.
 */
using System.Collections.Specialized;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalFormDetailsReport : ModelBase, IModel
    {
        #region IModel Members

        public M_PMS_AppraisalFormDetailsReport()
        {

        }

        void IModel.Save(object c)
        {
            SaveObject(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveObject(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveObject(c, Enums.CRUDMode.Update);
        }

        private object CopyObject(object c, bool isPkey)
        {
            return c;
        }
        /// <summary>
        /// Empty body: every save entry point returns without reading its argument or touching
        /// Message, ResultType or DataSource.
        /// </summary>
        private void SaveObject(object c, Enums.CRUDMode action)
        {
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    // Uses the report DAO name, which differs from the DAO name used by the detail
                    // editing model.
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDetailReport);


                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_LoadCriteriaType)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_LoadAppraisalSubType)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_bgColor)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }



                    // For a mode outside the three listed, no query runs, DataSource keeps its
                    // earlier value, and this check reads the ExcMessage left from before.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error occurred during data retrieval.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// No delete is supported; the call does nothing.
        /// </summary>
        void IModel.Delete(object c)
        {
        }
        #endregion
    }
}
