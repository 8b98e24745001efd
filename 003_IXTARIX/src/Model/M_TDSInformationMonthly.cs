/*
 * Saves and reads monthly TDS information through the DAO registered under
 * "TDSInformationMonthly", driven by a HybridDictionary whose "DAO" entry must be "PERFORMANCE".
 * Through Save, Create or Update, "SAVETDSPERFOMANCE" inserts or updates depending on whether
 * "ROWID" is empty, and "UPDATETDSPERFOMANCE" always updates. Load returns a data set when METHOD
 * is "SELECTTDSPERFOMANCESET". Each DAO call writes DataSource and ExcMessage. A non-empty
 * ExcMessage turns the preset Success into ExceptionCaught with a generic message.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSInformationMonthly
    /// </summary>
    public class M_TDSInformationMonthly : ModelBase, IModel
    {
        #region  M_TDSInformationMonthly
        public M_TDSInformationMonthly()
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
        /// eCrudMode is not read, so which entry point called this does not change the outcome.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    IDao db = null;
                    if (Conversion.C.Str(Hash["METHOD"]) == "SAVETDSPERFOMANCE")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInformationMonthly");

                        // An empty ROWID marks a new row. For example, ROWID "" goes to
                        // InsertData, while ROWID "12" sends the same dictionary to UpdateData.
                        if (Conversion.C.Str(Hash["ROWID"]) == string.Empty)
                            DataSource = db.InsertData(Hash, out ExcMessage);
                        else
                            DataSource = db.UpdateData(Hash, out ExcMessage);
                        // Success is set whichever DAO call ran, unless ExcMessage carries error
                        // text.
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            Message = "Internal Server Error!";
                            ResultType = Enums.Result.ExceptionCaught;
                        }
                        // Returns on both success and failure, so nothing after this branch runs
                        // for a save.
                        return;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "UPDATETDSPERFOMANCE")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInformationMonthly");
                        // Unlike the save branch, this one never inserts, whatever ROWID holds.
                        DataSource = db.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            Message = "Internal Server Error!";
                            ResultType = Enums.Result.ExceptionCaught;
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
                    // The DAO is created before METHOD is tested, so it is resolved even when no
                    // branch uses it.
                    IDao db = (IDao)ObjectFactory.CreateObject("TDSInformationMonthly");
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECTTDSPERFOMANCESET")
                    {
                        DataSource = db.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // For any METHOD other than the one above, ExcMessage is not assigned in this
                    // call, and the check reads its earlier value.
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
            // Only stores the dictionary in Hash.
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;
            }
        }
        #endregion


    }
}
