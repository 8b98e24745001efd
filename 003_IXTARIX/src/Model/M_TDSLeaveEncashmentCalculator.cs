/*
 * Routes leave encashment calculator requests, held in a HybridDictionary, to the DAO registered
 * under "TDSLeaveEncashmentCalculator". Only dictionaries whose "DAO" entry is "PERFORMANCE" do
 * anything. "UPDATE", reached through Save, Create or Update, writes with UpdateData. "SELECT" and
 * "SELECTDATASET", reached through Load, read with SelectData or SelectDataSet. Each DAO call
 * fills DataSource and ExcMessage, and a non-empty ExcMessage sets ResultType to ExceptionCaught
 * with a generic message.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSLeaveEncashmentCalculator
    /// </summary>
    public class M_TDSLeaveEncashmentCalculator : ModelBase, IModel
    {
        #region  M_TDSLeaveEncashmentCalculator
        public M_TDSLeaveEncashmentCalculator()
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
        /// The mode argument is ignored, so Save, Create and Update all funnel here and give
        /// identical results for the same dictionary.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    if (Conversion.C.Str(Hash["METHOD"]) == "UPDATE")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSLeaveEncashmentCalculator");
                        DataSource = db.UpdateData(Hash, out ExcMessage);
                        // This is an exact comparison with string.Empty, so a null ExcMessage
                        // counts as failure.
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
                    // SELECT returns what SelectData yields and SELECTDATASET returns what
                    // SelectDataSet yields; both receive the dictionary unchanged.
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECT")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSLeaveEncashmentCalculator");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTDATASET")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSLeaveEncashmentCalculator");
                        DataSource = db.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // When METHOD matches neither branch, no DAO runs and ExcMessage keeps its
                    // previous value, which this check then reads.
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
            // Only stores the dictionary in Hash; no DAO is called.
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;
            }
        }
        #endregion


    }
}
