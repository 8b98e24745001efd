/*
 * Handles manpower budget records for tabular HybridDictionary criteria. Each call creates a DAO
 * from the ManPower assembly path and passes it the whole Hash. TransactionType selects an insert
 * or update on write, a SelectData or SelectDataSet read, or a CDelete delete. Writes and deletes
 * set both Message and ResultType by testing whether ExcMessage is exactly empty, while reads only
 * flag failure.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_ManpowerBudget : ModelBase, IModel
    {
        #region Constructor
        public M_ManpowerBudget()
        { }
        #endregion

        #region IModel Members
        /// <summary>
        /// The three entry points differ only in the mode handed to save, and save does not use
        /// that mode.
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
        /// Save inserts and Update updates. The result comes from comparing ExcMessage with
        /// string.Empty: empty gives the success prompt and Success, and anything else gives the
        /// failed prompt and Error.
        /// </summary>
        private void save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPower));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Save)
                    {
                        DataSource = i.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Update)
                    {
                        DataSource = i.UpdateData(Hash, out ExcMessage);
                    }
                    // Both arms set Message as well as ResultType, so every tabular write leaves a
                    // prompt for the caller.
                    if (ExcMessage == string.Empty)
                    {
                        Message = _promptmsg.TransactionSuccess;
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// DropDown and Grid share SelectData, and FetchExist uses SelectDataSet instead. Other
        /// types still create the DAO but make no call.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPower));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DropDown ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Grid)
                    {
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FetchExist)
                    {
                        DataSource = i.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Error replaces Success only when the DAO hands back a non-empty message. On
                    // success, Message is left as it was.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only CDelete is acted on, and its result is judged inside the branch. Any other type
        /// changes no inherited state apart from Hash.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.ManPower));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.CDelete)
                    {
                        DataSource = i.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = _promptmsg.TransactionSuccess;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = _promptmsg.TransactionFailed;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
