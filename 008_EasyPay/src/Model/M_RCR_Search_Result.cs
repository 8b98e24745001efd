/*
 * Stores and reads recruitment search entries sent as a HybridDictionary. Only TransactionType
 * "AD" is acted on, and each operation hands the whole dictionary to a DAO created by
 * ObjectFactory. Save, Create and Update all call CreateUpdateSave, which never uses its mode
 * argument, so the three behave the same.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using EasyPayDomain;
using NHibernate;
namespace EasyPay.Model
{
    public class M_RCR_Search_Result : ModelBase, IModel
    {
        public M_RCR_Search_Result()
        {
        }
        #region "IModel Members"
        void IModel.Save(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.OverWrite);
        }


        void IModel.Create(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            CreateUpdateSave(c, Enums.CRUDMode.Update);
        }
        #endregion

        /// <summary>
        /// Only InsertReqSearchHistory is handled, and it goes through DAO_RCR_Search rather than
        /// DAO_RCR_Search_Result. Any other Operation leaves the result fields unchanged.
        /// </summary>
        void CreateUpdateSave(object c, Enums.CRUDMode lMode)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                    DAO.IDao lInsertObject = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search");//change dao factory object

                    if (ValueConverter.Str(Hash["Operation"]) == "InsertReqSearchHistory")
                    {
                        DataSource = lInsertObject.InsertData(Hash, out ExcMessage);
                        // No Message is set on success. On failure, ExcMessage holds what
                        // InsertData reported and Message becomes the generic error text.
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }

                }
            }
        }


        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                //Get the arguments value from hash collection
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["TransactionType"]) == "AD")
                {
                    // GetEmployeeBySearch reads through DAO_RCR_Search_Result with SelectData. A
                    // non-empty ExcMessage then replaces the Success just set with Error.
                    if (ValueConverter.Str(Hash["Operation"]) == "GetEmployeeBySearch")
                    {
                        //'Hash is Generic Dictionary or custom table objectType so it should be user's choice
                        DAO.IDao lGetData = (DAO.IDao)ObjectFactory.CreateObject("DAO_RCR_Search_Result");
                        DataSource = lGetData.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "Error, unable to save data: ";
                            ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                }
            }
        }
    }
}
