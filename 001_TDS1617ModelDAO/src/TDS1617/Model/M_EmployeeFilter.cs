/*
 * Handles a model request according to string keys in a HybridDictionary and stores the result, a
 * result type and a message on the model. Save, Create and Update all go through ProcessData,
 * which acts only on a Filter request. Load either calls a DAO named in the hash or loads a
 * seven-table DataSet and names its tables the way TDSReturn expects. Delete only keeps the hash.
 */
namespace TDS1617.Model
{
    using EasyPay;
    using EasyPay.Model;
    using EasyPay.Model.DAO;
    using TDS1617;
    using System.Collections.Specialized;
    using System.Data;

    public class M_EmployeeFilter : ModelBase, IModel
    {
        public M_EmployeeFilter()
        {
        }

        void IModel.Save(object objHash)
        {
            this.ProcessData(objHash, Enums.CRUDMode.Save);
        }

        void IModel.Create(object objHash)
        {
            this.ProcessData(objHash, Enums.CRUDMode.Create);
        }

        void IModel.Update(object objHash)
        {
            this.ProcessData(objHash, Enums.CRUDMode.Update);
        }

        private object ApplyClientFilter(object argObject, bool isFromWeb)
        {
            return argObject;
        }

        private void ProcessData(object argHash, Enums.CRUDMode argCRUDMode)
        {
            if (argHash is HybridDictionary)
            {
                this.Hash = argHash as HybridDictionary;
                // A Filter request fetches string data through the TDSDropDown DAO. Any exception
                // message turns the result into Failure.
                if (Conversion.C.Str(this.Hash["CRUDOperation"]) == "Filter")
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("TDSDropDown");
                    this.DataSource = iDao.GetStringData(this.Hash, out this.ExcMessage);
                    this.ResultType = Enums.Result.Success;
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Unable to load the data.";
                        this.ResultType = Enums.Result.Failure;
                    }
                }
            }
        }

        void IModel.Load(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                this.Hash = objHash as HybridDictionary;
               
                if (Conversion.C.Str(this.Hash["DMLOperation"]) == "Load")
                {
                    IDao iDao = null;
                    if (Conversion.C.Str(this.Hash["CRUDOperation"]) == "TDSDropDown")
                    {
                        // The DAO type comes from the request's DaoName value, so the caller
                        // chooses which data source is used.
                        iDao = (IDao)ObjectFactory.CreateObject(Conversion.C.Str(this.Hash["DaoName"]));
                        this.DataSource = iDao.SelectObject(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.C.Str(this.Hash["CRUDOperation"]) == "LoadUsingSp")
                    {
                        iDao = (IDao)ObjectFactory.CreateObject("TDSDropDown");
                        DataSet ds = iDao.SelectDataSet(this.Hash, out this.ExcMessage);

                        if (ds != null)
                        {
                            // Tables are named by position, so the procedure must return at least
                            // seven tables in this order. A null DataSet is stored as is and still
                            // marked Success.
                            ds.Tables[0].TableName = "TdsForm1Information";
                            ds.Tables[1].TableName = "TDS_ParameterDetails";
                            ds.Tables[2].TableName = "TDSData_Manipulategrid";
                            ds.Tables[3].TableName = "TDS_Employee";
                            ds.Tables[4].TableName = "dtRequiredColumns";
                            ds.Tables[5].TableName = "TDS_EmployePeriod";
                            ds.Tables[6].TableName = "TDS_SalaryDetails";
                        }
                        this.DataSource = ds;
                        this.ResultType = Enums.Result.Success;
                    }

                    // A non-empty exception message overrides the Success set by either branch.
                    if (!Conversion.C.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "Unable to load the data.";
                        this.ResultType = Enums.Result.Failure;
                    }
                    return;
                }
            }
        }

        void IModel.Delete(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                // Only the hash is kept; no DAO is called and no result is set.
                this.Hash = objHash as HybridDictionary;
            }
        }
    }
}
