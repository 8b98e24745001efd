/*
 * Handles TDS head information requests, given as a HybridDictionary, by calling the DAO
 * registered under "TDSHeadInformation". Its result goes to DataSource, with a ResultType and, on
 * error, a Message. Requests act only when the "DAO" entry is "PERFORMANCE". Save, Create and
 * Update all insert when "METHOD" is "INSERT", and Load selects when "METHOD" is
 * "SELECTHEADTDSINFO". Success is set first and replaced by ExceptionCaught with a generic message
 * if the DAO returns text in ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSHeadInformation
    /// </summary>
    public class M_TDSHeadInformation : ModelBase, IModel
    {
        #region  M_TDSHeadInformation
        public M_TDSHeadInformation()
		{
		}

        #endregion

        #region IModel
        void IModel.Save(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Save);
        }
        void IModel.Create(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Create);
        }
        void IModel.Update(object dataEntry)
        {
            Performance((dataEntry), Enums.CRUDMode.Update);
        }
        private object Validation(object dataEntry, bool blValidate)
        {
            return dataEntry;
        }
        /// <summary>
        /// eCrudMode is not read, so Save, Create and Update differ only in the value passed here;
        /// the "METHOD" entry alone decides the action.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    // A non-empty DAO message from the insert turns the result into ExceptionCaught
                    // with a generic message.
                    if (Conversion.C.Str(Hash["METHOD"]) == "INSERT")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSHeadInformation");
                        DataSource = db.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            Message = "Internal Server Error!";
                            ResultType = Enums.Result.ExceptionCaught;
                            return;
                        }
                    }
                }
            }
        }

        void IModel.Load(Object dataEntry)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    // Any other METHOD makes no DAO call and leaves DataSource and ResultType
                    // untouched.
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECTHEADTDSINFO")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSHeadInformation");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Only the branch above assigns ExcMessage, so for other METHOD values this
                    // check reads its earlier value.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        Message = "Internal Server Error!";
                        ResultType = Enums.Result.ExceptionCaught;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Only records the dictionary in Hash; nothing is deleted here.
        /// </summary>
        void IModel.Delete(Object dataEntry)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;
            }
        }
        #endregion


    }
}
