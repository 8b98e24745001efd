/*
 * Routes gratuity calculator requests, passed as a HybridDictionary, to the DAO registered under
 * "TDSGratuityCalculator", and records the outcome in the Hash, DataSource, ExcMessage, Message
 * and ResultType members it writes but does not declare. Nothing happens unless the dictionary's
 * "DAO" entry is "PERFORMANCE". The "METHOD" entry then picks the operation: "UPDATE" through
 * Save, Create or Update, and "SELECT" or "SELECTDATASET" through Load. A non-empty ExcMessage
 * from the DAO becomes ExceptionCaught with a generic message. Any other input is ignored without
 * error, and the result members keep their earlier values.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSGratuityCalculator
    /// </summary>
    public class M_TDSGratuityCalculator : ModelBase, IModel
    {
        #region  M_TDSGratuityCalculator
        public M_TDSGratuityCalculator()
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
        /// Does not read eCrudMode, so Save, Create and Update behave the same and only the
        /// dictionary keys decide what happens.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                // The cast keeps the caller's dictionary itself rather than a copy, so the DAO
                // call below reads the same object the caller holds.
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    if (Conversion.C.Str(Hash["METHOD"]) == "UPDATE")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSGratuityCalculator");
                        DataSource = db.UpdateData(Hash, out ExcMessage);
                        // This is an exact comparison with string.Empty, so a null ExcMessage also
                        // takes the error branch.
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Gratuity Calculator Information Updated Successfully!";
                            ResultType = Enums.Result.Success;
                        }
                        else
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
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECT")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSGratuityCalculator");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTDATASET")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSGratuityCalculator");
                        DataSource = db.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Only "SELECT" and "SELECTDATASET" assign ExcMessage. For any other METHOD no
                    // DAO runs, and this check reads whatever value ExcMessage already held.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        Message = "Internal Server Error!";
                        ResultType = Enums.Result.ExceptionCaught;
                        return;
                    }
                }
            }
        }
        void IModel.Delete(Object dataEntry)
        {
            // Only stores the dictionary in Hash; no DAO call is made.
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;
            }
        }
        #endregion


    }
}
