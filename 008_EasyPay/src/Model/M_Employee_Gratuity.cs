/*
 * Runs employee gratuity processing, updates and queries through the DAO built from
 * _instance.Get_Employee_gratuity, with each request held in a HybridDictionary stored in Hash.
 * The entry under OPERATION.OPNAME selects the branch. PROCESSGRATUITY hands Hash to
 * ProcessDRAROVIO.StartProcessing and then reads DisplayTable and ReasonMessage back from Hash to
 * choose between Alert and Success. UPDATE writes through the DAO, and Load maps several operation
 * names to SelectData, SelectDataSet or SelectObject. A TYPE.TYPE_NAME other than TYPE.DATA leaves
 * Message, ExcMessage, ResultType and DataSource unchanged, as does an operation name that matches
 * no branch in SaveLoadData.
 */
using System;
using System.Data;
using System.Web;
using EasyPay.Core;
using System.Collections.Specialized;
using EasyPay.Model.DAO;


namespace EasyPay.Model
{
    /// <summary>
    ///M Employee Gratuity
    /// </summary>
    public class M_Employee_Gratuity : ModelBase, IModel
    {

        public M_Employee_Gratuity()
        {

        }
        #region Methods

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="obj">obj</param>
        void IModel.Save(object obj)
        {
            // Save, Create and Update reach the same code; crudMode is passed along, but
            // SaveLoadData branches only on the operation name.
            SaveLoadData(obj, Enums.CRUDMode.OverWrite);
        }
        /// <summary>
        /// Create
        /// </summary>
        /// <param name="obj">obj</param>
        void IModel.Create(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Save);
        }
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="obj">obj</param>
        void IModel.Update(object obj)
        {
            SaveLoadData(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// GetEntity
        /// </summary>
        /// <param name="obj">obj</param>
        /// <param name="blnIsNew">blnIsNew</param>
        /// <returns></returns>
        object GetEntity(object obj, bool blnIsNew)
        {
            // The argument comes back unchanged; blnIsNew has no effect.
            return obj;
        }

        /// <summary>
        /// Save or Update Employee Gratuity
        /// </summary>
        /// <param name="obj">obj</param>
        /// <param name="crudMode">crudMode</param>
        private void SaveLoadData(object obj, Enums.CRUDMode crudMode)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    string exceMessage = string.Empty;
                    // The DAO is built before the operation is known, and only the UPDATE branch
                    // calls it.
                    IDao vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuity);
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.PROCESSGRATUITY)
                    {
                        // StartProcessing gets this same Hash instance, so whatever it places
                        // under DisplayTable and ReasonMessage is what the checks below read.
                        ProcessDRAROVIO.StartProcessing(Hash);
                        if (exceMessage == string.Empty)
                        {
                            // Outcome: with no DisplayTable key, or a table with 0 rows, the
                            // result is DataSaved and Success. A table with, say, 3 rows gives
                            // Alert, with ReasonMessage used as the message when it is present and
                            // not blank, and DataSavedWithReasons used otherwise.
                            if (Hash.Contains("DisplayTable"))
                            {
                                // The stored value must be a DataTable; any other type throws
                                // InvalidCastException at this cast.
                                DataTable dt = (DataTable)Hash["DisplayTable"];
                                if (dt.Rows.Count > 0)
                                {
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

                        // No DAO or processing call is made for PAYEMPTNS, so exceMessage is still
                        // empty here and the branch reports DataSaved with Success.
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
                        // UpdateData fills exceMessage. Empty means success and gives DataSaved;
                        // otherwise the result is TransactionFail, with the DAO text copied into
                        // ExcMessage.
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
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="obj">obj</param>

        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    IDao vIdao = null;
                    vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuity);
                    // LOADFORCREATE and LOADFOREDIT share one SelectData call, as do LOADGRIDVIEW,
                    // LOADFORPAYMENTS, LOADGRID and MARKQUITED below. The only thing that differs
                    // between these calls is the Hash passed in, which still holds the operation
                    // name.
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
                        // This operation needs a DataSet with at least three tables; with fewer,
                        // the Tables[n] indexing below throws.
                        DataSource = vIdao.SelectDataSet(Hash, out ExcMessage);
                        if (DataSource == null)
                        {
                            // Returning here skips the ExcMessage check at the end, so ResultType
                            // and Message keep whatever values they held before the call.
                            return;
                        }
                        DataSet dataSet = (DataSet)DataSource;
                        // Tables are renamed by position, so the order of the DAO's result sets
                        // decides which becomes ProcessDetails, ProcessMonthlyEarings and
                        // EmployeeDetails.
                        dataSet.Tables[0].TableName = "ProcessDetails";
                        dataSet.Tables[1].TableName = "ProcessMonthlyEarings";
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
                        // LOADOBJECT is the one branch that calls SelectObject, so DataSource
                        // holds whatever that returns rather than the SelectData result.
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
                    // Every branch sets Success first; a non-empty ExcMessage from the DAO then
                    // turns the result into Error with TransactionFail.
                    if (!Conversion.IsEmpty(ExcMessage))
                    {
                        Message = _instance.TransactionFail;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="obj">obj</param>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                IDao vIdao = null;
                Hash = (HybridDictionary)obj;
                if (Conversion.Str(Hash[TYPE.TYPE_NAME]) == TYPE.DATA)
                {
                    // The DAO is created and called only for the DELETE operation name.
                    if (Conversion.Str(Hash[OPERATION.OPNAME]) == OPERATIONTYPES.DELETE)
                    {
                        vIdao = (IDao)ObjectFactory.CreateObject(_instance.Get_Employee_gratuity);
                        vIdao.DeleteData(Hash, out ExcMessage);
                    }
                    // This check also runs when no delete was attempted, so in that case the
                    // result follows whatever ExcMessage already holds.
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
