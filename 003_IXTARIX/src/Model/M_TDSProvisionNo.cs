/*
 * Inserts and selects TDS provision number data through the DAO registered under
 * "TDSProvisionNoDao". It acts only on a HybridDictionary whose "DAO" entry is "PERFORMANCE".
 * Save, Create and Update insert when "METHOD" is "INSERT", and Load selects when it is "SELECT".
 * DAO results land in DataSource, and a non-empty ExcMessage switches ResultType from Success to
 * ExceptionCaught with a generic message.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model.DAO;
using EasyPay.Model;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSProvisionNo
    /// </summary>
    public class M_TDSProvisionNo : ModelBase, IModel
    {
        #region  M_TDSProvisionNo
        public M_TDSProvisionNo()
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
        /// eCrudMode is not read, so all three write entry points behave the same.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    // Created before METHOD is checked, even if no branch then uses it.
                    IDao db = (IDao)ObjectFactory.CreateObject("TDSProvisionNoDao");
                    // "INSERT" reports Success unless ExcMessage carries error text.
                    if (Conversion.C.Str(Hash["METHOD"]) == "INSERT")
                    {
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
                    // Resolved before METHOD is tested, so it exists even when METHOD is not
                    // "SELECT".
                    IDao db = (IDao)ObjectFactory.CreateObject("TDSProvisionNoDao");
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECT")
                    {
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // If METHOD was not "SELECT", ExcMessage was not assigned in this call, and
                    // the check reads its previous value.
                    if (!Conversion.C.IsEmpty(ExcMessage))
                    {
                        Message = "Internal Server Error!";
                        ResultType = Enums.Result.ExceptionCaught;
                        return;
                    }
                }
            }
        }
        #endregion


    }
}
