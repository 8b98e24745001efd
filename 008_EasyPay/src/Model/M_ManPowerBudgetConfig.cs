/*
 * Handles manpower budget configuration records through the IModel entry points, and works only on
 * HybridDictionary criteria whose Source is tabular. Every call creates a DAO from the
 * ManPowerConfig assembly path and passes it the whole Hash, and the TransactionType entry selects
 * the operation. Writes and the front-end delete first call CheckRecordExist on the DAO. Depending
 * on its answer they either go ahead or stop with an Alert result and a prompt text. Reads only
 * dispatch to SelectData or SelectDataSet, and every outcome is reported through the inherited
 * DataSource, Message, ExcMessage and ResultType.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
namespace EasyPay.Model
{
    public class M_ManPowerBudgetConfig : ModelBase, IModel
    {
        #region Constructor
        public M_ManPowerBudgetConfig()
        { }
        #endregion

        #region IModel Members

        /// <summary>
        /// All three entry points reach save. Save ignores the mode argument and acts on
        /// TransactionType alone.
        /// </summary>
        void IModel.Save(object criteria)
        {
            save(criteria, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object criteria)
        {
            save(criteria, Enums.CRUDMode.Save);
        }

        void IModel.Update(object criteria)
        {
            save(criteria, Enums.CRUDMode.Update);
        }

        private object objectfilter(object c, bool e)
        {
            return c;
        }

        /// <summary>
        /// Four transaction types are handled in two shapes: FrontEndSave and AutoSave insert,
        /// while FrontEndEdit and AutoUpdate update. Each write runs only when CheckRecordExist
        /// returns false. When it returns true, the method sets an Alert result and returns before
        /// the final error check. For example, a FrontEndSave whose record already exists ends with
        /// Message and ExcMessage both holding the AlrdyExist prompt and ResultType Alert, and no
        /// insert is made.
        /// </summary>
        private void save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPowerConfig));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndSave)
                    {
                        // When the insert runs, InsertData overwrites the out message from
                        // CheckRecordExist. Only the insert's error text reaches the check at the
                        // end.
                        if (!i.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = i.InsertData(Hash, out ExcMessage);
                            Message = _promptmsg.Save;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _promptmsg.AlrdyExist;
                            // ExcMessage is filled as well, so callers that test only ExcMessage
                            // for emptiness also see a non-empty value for this outcome.
                            ExcMessage = _promptmsg.AlrdyExist;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndEdit)
                    {
                        if (!i.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = i.UpdateData(Hash, out ExcMessage);
                            Message = _promptmsg.Save;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // Edits report the RecordAlrdyExist prompt, where the insert branches
                            // report AlrdyExist.
                            Message = _promptmsg.RecordAlrdyExist;
                            ExcMessage = _promptmsg.RecordAlrdyExist;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                      
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoSave)
                    {
                        if (!i.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = i.InsertData(Hash, out ExcMessage);
                            Message = _promptmsg.Save;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _promptmsg.AlrdyExist;
                            ExcMessage = _promptmsg.AlrdyExist;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoUpdate)
                    {
                        if (!i.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = i.UpdateData(Hash, out ExcMessage);
                            Message = _promptmsg.Save;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _promptmsg.RecordAlrdyExist;
                            ExcMessage = _promptmsg.RecordAlrdyExist;
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                    }


                    // This check is reached only when no Alert return happened. Unlike Load, a
                    // failed write puts the DAO's own error text into Message rather than the
                    // generic failed prompt.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        /// <summary>
        /// The DAO is created before the type is tested. Fifteen grid and dropdown variants go to
        /// SelectData, and FrontEndEdit, GridByStaffNo and GridAllBudget go to SelectDataSet.
        /// GridAllBudget has its own branch but makes the same call. An unlisted type makes no DAO
        /// call.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPowerConfig));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByPIDnType ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Grid ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DropDown ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByPID ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByType ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.WFGrid ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByCC ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmp ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByDPT ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByCompany ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmpBand ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmpBandNCompany ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmpBandNDPT ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmpNProg ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmpNPID)
                    {
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndEdit ||
                             ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByStaffNo)
                    {
                        DataSource = i.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridAllBudget)
                    {
                        DataSource = i.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty DAO message turns any Success into Error and sets the generic
                    // failed prompt.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// FrontEndDelete is guarded by CheckRecordExist and deletes only when that returns false.
        /// A true result stops with the NoRecordFound prompt, a fixed ExcMessage text and an Alert
        /// result. CDelete skips the check and deletes directly.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPowerConfig));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndDelete)
                    {
                        if (!i.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = i.DeleteData(Hash, out ExcMessage);
                            Message = _promptmsg.Delete;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _promptmsg.NoRecordFound;
                            ExcMessage = "Can Not Delete";
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.CDelete)
                    {
                        DataSource = i.DeleteData(Hash, out ExcMessage);
                        Message = _promptmsg.Delete;
                        ResultType = Enums.Result.Success;
                    }
                    // Reached only when no Alert return happened. As in save, the DAO's error text
                    // becomes Message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
