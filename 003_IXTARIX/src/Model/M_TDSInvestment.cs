/*
 * Serves TDS investment requests carried in a HybridDictionary, nearly all through the DAO
 * registered under "TDSInvestmentDao". A "DAO" value of "TDSINVESTMENTMODEL" makes Save, Create
 * and Update return at once. Otherwise they, like Load, act only when "DAO" is "PERFORMANCE" and
 * dispatch on "METHOD". Every recognised branch reads with SelectData except "ONEPERCENTPRODUCT",
 * which takes its result from TDSInvestmentStore.GetDataStore instead of a DAO. Results go to
 * DataSource and ResultType. Where a branch checks ExcMessage, a non-empty one replaces Success
 * with ExceptionCaught and a generic message.
 */
using System;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;

namespace IXTARIX.Model
{
    /// <summary>
    /// M_TDSInvestment
    /// </summary>
    public class M_TDSInvestment : ModelBase, IModel
    {
        #region  M_TDSInvestment
        public M_TDSInvestment()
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
        /// eCrudMode is not read, so Save, Create and Update reach the same branches.
        /// </summary>
        private void Performance(object dataEntry, Enums.CRUDMode eCrudMode)
        {
            if (dataEntry is HybridDictionary)
            {
                Hash = (HybridDictionary)dataEntry;

                // This is tested before the PERFORMANCE check, so this DAO value ends the call
                // with Hash set and DataSource and ResultType unchanged.
                if (Conversion.C.Str(Hash["DAO"]) == "TDSINVESTMENTMODEL")
                    return;

                if (Conversion.C.Str(Hash["DAO"]) == "PERFORMANCE")
                {
                    // Created before METHOD is tested, so it is resolved even when METHOD matches
                    // neither branch.
                    IDao db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                    if (Conversion.C.Str(Hash["METHOD"]) == "UPDATERENTINFO")
                    {
                        // This METHOD reads through SelectData. ExcMessage is checked before
                        // Success is set, and both outcomes return.
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        if (!Conversion.C.IsEmpty(ExcMessage))
                        {
                            Message = "Internal Server Error!";
                            ResultType = Enums.Result.ExceptionCaught;
                            return;
                        }
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTCHILDEDUCATION")
                    {
                        // Nothing after this point in Performance reads ExcMessage. The same
                        // METHOD is also handled in Load, where the final check does apply.
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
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
                    // The branches in this chain differ only in which METHOD string they match.
                    // Each creates a DAO under the same key and passes the whole dictionary,
                    // METHOD included, to SelectData.
                    if (Conversion.C.Str(Hash["METHOD"]) == "SELECTTDSINSINFO")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTINSURANCE")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success; ;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTINTERESTSECURITY")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTTDSINVESTMENTSET")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTTDSINVESTMENTMAIN")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTLOANINTRESTINFO")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTCHILDEDUCATION")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "ONEPERCENTPRODUCT")
                    {
                        // ExcMessage is not touched here, so the check below sees whatever value
                        // it already held. If that value is non-empty, ResultType becomes
                        // ExceptionCaught while DataSource keeps the store's result.
                        DataSource = IXTARIX.Model.DAO.TDSInvestmentStore.GetDataStore(Hash);
                        ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(Hash["METHOD"]) == "SELECTINVESTMENTINTEREST")
                    {
                        db = (IDao)ObjectFactory.CreateObject("TDSInvestmentDao");
                        DataSource = db.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Runs after any branch, or none. When the error path is taken, DataSource is
                    // left as the branch set it.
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
