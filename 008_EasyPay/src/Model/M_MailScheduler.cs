/*
 * Serves mail scheduler records through the IModel entry points. Each entry point takes a
 * HybridDictionary of request values, stores it in the inherited Hash, and acts only when its
 * Source entry equals the tabular source. The DAO is created at run time by ObjectFactory from the
 * Mailscheduler assembly path and receives the whole Hash. The TransactionType entry decides which
 * DAO call runs. Results are left on inherited state: DataSource gets the DAO's return, ExcMessage
 * gets its error text, and ResultType and Message are set from whether that text is empty.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_MailScheduler : ModelBase, IModel
    {
        #region Constructor
        public M_MailScheduler()
        { }
        #endregion

        #region IModel Members
        /// <summary>
        /// Save, Create and Update all go through save with different modes. Save never reads the
        /// mode, so the outcome depends only on the TransactionType inside the criteria.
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

        /// <summary>
        /// Returns its argument as it is, with no change or copy.
        /// </summary>
        private object objectfilter(object c, bool e)
        {
            return c;
        }

        /// <summary>
        /// Input that is not a HybridDictionary is ignored and no inherited state is touched.
        /// Update maps to UpdateData, and both Save and AutoSave map to InsertData. Any other
        /// transaction type makes no DAO call, although the DAO is still created.
        /// </summary>
        private void save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.Mailscheduler));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Update)
                    {
                        DataSource = i.UpdateData(Hash, out ExcMessage);
                        // Success is set first and may be downgraded by the check below. A DAO
                        // call that hands back an error message therefore ends as Error.
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Save ||
                             ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoSave)
                    {
                        DataSource = i.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }    
                    // The DAO reports failure through its out message rather than an exception. A
                    // non-empty message replaces the result with the generic failed prompt in
                    // Message, while ExcMessage keeps the DAO's own text.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// On the read path, Grid, GridExport, FrontEndQry, DropDown and TreeView all go to the
        /// same SelectData call. The Hash is passed whole, TransactionType included, so any
        /// difference between these types is left to the DAO.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)ObjectFactory.CreateObject(_assemblypath.Mailscheduler);
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Grid ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridExport ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndQry ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DropDown ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.TreeView)
                    {
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Only the Delete transaction type calls DeleteData. The error check afterwards follows
        /// the same rule as in save.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)ObjectFactory.CreateObject(_assemblypath.Mailscheduler);
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Delete)
                    {
                        DataSource = i.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
