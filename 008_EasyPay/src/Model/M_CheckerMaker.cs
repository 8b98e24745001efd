/*
 * Routes checker–maker requests for employee and salary records to the DAO_Holiday data access
 * object when "mode" is "CreateCalculationTable". Save, Create and Update all call one Save, where
 * "dataMode" selects an update. The seven update modes make the same UpdateData call with the
 * whole dictionary, dataMode included, and differ only in the success message. Load picks
 * SelectDataSet or SelectData by dataMode, Delete calls DeleteData for two clear modes, and every
 * path turns a non-empty ExcMessage into an Error result.
 */
using System.Web;
using EasyPayDomain;
using System.Collections.Specialized;
using System.Data.SqlTypes;
using MySql.Data.MySqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_CheckerMaker : ModelBase, IModel
    {
        public M_CheckerMaker()
        {
        }

        /// <summary>
        /// Returns the record unchanged.
        /// </summary>
        private object DataObjectBinder(object DataRecord, bool IsNew)
        {
            return DataRecord;
        }

        #region IModel Members

        /// <summary>
        /// Save, Create and Update pass OverWrite, Save and Update. The private Save never reads
        /// that mode, so all three behave the same.
        /// </summary>
        void IModel.Save(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.Save);
        }

        void IModel.Update(object CriteriaCollections)
        {
            Save(CriteriaCollections, Enums.CRUDMode.Update);
        }

        #endregion

        #region Save/Delete Routine

        private void Save(object CriteriaCollections, Enums.CRUDMode eMode)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    // The DAO is created before dataMode is tested. An unknown dataMode leaves
                    // DataSource, Message and ResultType as they were.
                    IDao Dao_Employee = (IDao)ObjectFactory.CreateObject("DAO_Holiday");

                    if (ValueConverter.Str(Hash["dataMode"]) == "UpdateEmployeeCheckerMaker")
                    {
                        // Only this first mode reports DataSaveSuccess, and the other six report
                        // DataUpdateSuccess. In every mode, DataSource holds whatever UpdateData
                        // returns.
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataSaveSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateEmployeeCheckerMaker_Approve")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateSalCheckerMaker")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateSalAllowanceCheckerMaker")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateSalStatutoryCheckerMaker")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateSalDeductionCheckerMaker")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "UpdateSalPaymentCheckerMaker")
                    {
                        DataSource = Dao_Employee.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        Message = "DataUpdateSuccess.";
                    }

                    // This check runs after whichever branch ran, so any DAO error text replaces
                    // Success with a generic DataLoadingError.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "DataLoadingError.";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region Load

        void IModel.Load(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    // Uses the same DAO as the save path, so reads and writes for checker–maker
                    // records go through one DAO.
                    IDao Dao_Employee = (IDao)ObjectFactory.CreateObject("DAO_Holiday");

                    // GetAllEmpDetail, GetEmpBasicDetail, GetEmpBankDetail and
                    // GetAllSalaryCheckerMakerList return a dataset through SelectDataSet. Only
                    // GetEmployeeCheckerMakerStatus uses SelectData.
                    if (ValueConverter.Str(Hash["dataMode"]) == "GetAllEmpDetail")
                    {
                        DataSource = Dao_Employee.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "GetEmployeeCheckerMakerStatus")
                    {
                        DataSource = Dao_Employee.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "GetEmpBasicDetail" || ValueConverter.Str(Hash["dataMode"]) == "GetEmpBankDetail")
                    {
                        DataSource = Dao_Employee.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["dataMode"]) == "GetAllSalaryCheckerMakerList")
                    {
                        DataSource = Dao_Employee.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage overrides the Success set by any branch.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "DataLoadingError.";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion

        #region Delete

        void IModel.Delete(object CriteriaCollections)
        {
            if (CriteriaCollections is HybridDictionary)
            {
                Hash = (HybridDictionary)CriteriaCollections;
                if (ValueConverter.Str(Hash["mode"]) == "CreateCalculationTable")
                {
                    IDao Dao_Employee = (IDao)ObjectFactory.CreateObject("DAO_Holiday");
                    
                    // Both clear modes call DeleteData and store its return in DataSource. Here
                    // the error check sits inside the branch, so any other dataMode sets no result
                    // at all.
                    if (ValueConverter.Str(Hash["dataMode"]) == "ClearCheckerMaker" || ValueConverter.Str(Hash["dataMode"]) == "ClearSalCheckerMaker")
                    {
                        DataSource = Dao_Employee.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = "DataLoadingError.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
