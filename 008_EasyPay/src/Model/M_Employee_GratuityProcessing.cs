/*
 * Handles gratuity processing, updates and lookups through the DAO built from
 * _instance.Get_Employee_gratuityProcessing, with the request carried in a HybridDictionary kept
 * in Hash. Only requests whose TYPE.TYPE_NAME is TYPE.DATA are acted on, and OPERATION.OPNAME
 * picks the branch. For PROCESSGRATUITY, Hash goes to ProcessDRAROVIO.StartProcessing, and the
 * Alert or Success outcome is then read from DisplayTable and ReasonMessage in that same
 * dictionary. Load reads lists, a three-table DataSet or a single object depending on the
 * operation name. Every outcome is left in Message, ExcMessage, ResultType and DataSource.
 */
using System;
using System.Data;
using System.Web;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Collections.Specialized;
namespace EasyPay.Model
{
    public class M_Employee_GratuityProcessing : ModelBase, IModel
    {
        public M_Employee_GratuityProcessing()
        {

        }

        #region Overridden/Added Methods
        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update, but SaveLoadData
        /// never reads the mode; only the operation name matters.
        /// </summary>
        void IModel.Save(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Update);
        }

        object GetEntity(object obj, bool blnIsNew)
        {
            // The argument is returned as is; blnIsNew is not read.
            return obj;
        }

        private void SaveLoadData(object obj, Enums.CRUDMode crudMode)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    string exceMessage = string.Empty;
                    // The DAO is created for every data request, but only the UPDATE branch below
                    // calls it.
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuityProcessing);
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.PROCESSGRATUITY)
                    {
                        // StartProcessing receives the shared Hash, so its effect on the result is
                        // seen only through the keys checked after it returns.
                        ProcessDRAROVIO.StartProcessing(Hash);
                        if (exceMessage == string.Empty)
                        {
                            // Example: a DisplayTable with 0 rows, or no DisplayTable key at all,
                            // gives DataSaved and Success; a DisplayTable with 2 rows gives Alert.
                            if (Hash.Contains("DisplayTable"))
                            {
                                // The value under DisplayTable has to be a DataTable, or this cast
                                // throws InvalidCastException.
                                DataTable dt = (DataTable)Hash["DisplayTable"];
                                if (dt.Rows.Count > 0)
                                {
                                    // ReasonMessage is used only when the key exists and is not
                                    // blank. A key holding blank text falls back to
                                    // DataSavedWithReasons.
                                    if (Hash.Contains("ReasonMessage") && !Conversion.IsBlank(Hash["ReasonMessage"]))
                                    {
                                        Message = Conversion.Str(Hash["ReasonMessage"]);
                                    }
                                    else
                                    {
                                        Message = _instance.DataSavedWithReasons;
                                    }
                                    ExcMessage = exceMessage;
                                    ResultType = Enums.Result.Alert;
                                }
                                else
                                {
                                    Message = _instance.DataSaved;
                                    ExcMessage = exceMessage;
                                    ResultType = Enums.Result.Success;
                                }
                            }
                            else
                            {
                                Message = _instance.DataSaved;
                                ExcMessage = exceMessage;
                                ResultType = Enums.Result.Success;
                            }
                        }
                        else
                        {
                            Message = _instance.TransactionFail;
                            ExcMessage = exceMessage;
                            ResultType = Enums.Result.Error;
                        }

                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.PAYEMPTNS)
                    {

                        // PAYEMPTNS makes no call before this check, so exceMessage is still empty
                        // and the branch ends with DataSaved and Success.
                        if (exceMessage == string.Empty)
                        {
                            Message = _instance.DataSaved;
                            ExcMessage = exceMessage;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _instance.TransactionFail;
                            ExcMessage = exceMessage;
                            ResultType = Enums.Result.Error;
                        }

                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.UPDATE)
                    {
                        // The DAO's out text decides the outcome: empty gives DataSaved, anything
                        // else gives TransactionFail, with that text kept in ExcMessage.
                        vIdao.UpdateData(Hash, out exceMessage);
                        if (exceMessage == string.Empty)
                        {
                            Message = _instance.DataSaved;
                            ExcMessage = exceMessage;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _instance.TransactionFail;
                            ExcMessage = exceMessage;
                            ResultType = Enums.Result.Error;
                        }

                    }
                }
            }
        }

        void IModel.Load(object obj)
        {
            // Input that is not a HybridDictionary, or a type other than TYPE.DATA, changes no
            // result field.
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = null;
                    vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuityProcessing);
                    // Edit and create loads share one SelectData call; the DAO receives the
                    // operation name inside Hash.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFORCREATE || Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADFOREDIT)
                    {
                     DataSource = vIdao.SelectData(Hash, out ExcMessage);
                     ResultType = Enums.Result.Success;
                    }
                    
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.LOADGRIDVIEW)
                    {
                     DataSource = vIdao.SelectData(Hash, out ExcMessage);
                     ResultType = Enums.Result.Success;
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.GETEMPLOYERGRATUITYVIEW)
                    {
                        // SelectDataSet must return at least three tables for the renaming below;
                        // with fewer, Tables[n] throws.
                        DataSource = vIdao.SelectDataSet(Hash, out ExcMessage);
                        // A null result returns early. With an ExcMessage it is reported as Error,
                        // otherwise ResultType and Message keep their prior values.
                        if (DataSource == null)
                        {
                            if (!Conversion.IsEmpty(ExcMessage))
                            {
                                Message = _instance.TransactionFail;
                                ResultType = Enums.Result.Error;
                            }
                            return;
                        }
                        DataSet dataSet = (DataSet)DataSource;
                       // Names are assigned by position, so the DAO's result-set order decides
                       // which table becomes ProcessDetails, ProcessMonthlyEarings and
                       // EmployeeDetails.
                       dataSet.Tables[0].TableName = "ProcessDetails";
                        dataSet.Tables[1].TableName ="ProcessMonthlyEarings";
                        dataSet.Tables[2].TableName = "EmployeeDetails";
                        ResultType = Enums.Result.Success;
                    }

                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == "LOADFORPAYMENTS")
                    {
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    
                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == "LOADOBJECT")
                    {
                        // Only LOADOBJECT goes through SelectObject; the other string-named
                        // operations use SelectData.
                        DataSource = vIdao.SelectObject(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == "LOADGRID")
                    {
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    else if (Conversion.Str(Hash[OPERATION.OPNAME]) == "MARKQUITED")
                    {
                        DataSource = vIdao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;

                    }
                    // A non-empty ExcMessage overrides the Success set in each branch with Error
                    // and TransactionFail.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                IDao vIdao = null;
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    // Only the DELETE operation creates the DAO and calls DeleteData.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.DELETE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuityProcessing);
                        vIdao.DeleteData(Hash, out ExcMessage);
                    }
                    // When the operation is not DELETE, this check still runs, so the outcome
                    // depends on the ExcMessage already held.
                    if (ExcMessage != string.Empty)
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = _instance.Deleted;
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion
    }
}
