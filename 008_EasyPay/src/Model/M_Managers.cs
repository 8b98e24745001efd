/*
 * Routes management records to a DAO created from the Management assembly path, using
 * HybridDictionary criteria stored in the inherited Hash. Writes insert on AutoSave or Save. Reads
 * and deletes act only for a tabular Source and select or delete for a few transaction types. Only
 * the write path turns a DAO error message into an Error result.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    public class M_Managers : ModelBase, IModel
    {
        public M_Managers() { }

        #region IModel Members
        /// <summary>
        /// Create, Update and Save share one path, and that path does not read its mode parameter.
        /// </summary>
        void IModel.Save(object criteria)
        {
            Save(criteria, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object criteria)
        {
            Save(criteria, Enums.CRUDMode.Save);
        }
        void IModel.Update(object criteria)
        {
            Save(criteria, Enums.CRUDMode.Update);
        }

        private object ObjectFilter(object c, bool isupdate)
        {
            return c;
        }

        /// <summary>
        /// Unlike Load and Delete, this method makes no Source check. It also creates the DAO
        /// before the transaction type is known.
        /// </summary>
        private void Save(object criteria, Enums.CRUDMode mode)
        {
            if (criteria is HybridDictionary)
            {
                Hash = (HybridDictionary)criteria;
                IDao iDao = (IDao)ObjectFactory.CreateObject(_assemblypath.Management);
                if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoSave ||
                    ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Save)
                {
                    DataSource = iDao.InsertData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
                // ExcMessage is compared with string.Empty directly. Any other value replaces
                // Success with Error and passes the DAO text through as Message.
                if (ExcMessage != string.Empty)
                {
                    ResultType = Enums.Result.Error;
                    Message = ExcMessage;
                }
            }
        }

        /// <summary>
        /// Grid, FrontEndQry and DropDown share SelectData, and the DAO is created only inside the
        /// matching branch. ResultType is set to Success right after the call and ExcMessage is
        /// never read here, so callers must test ExcMessage themselves.
        /// </summary>
        void IModel.Load(object criteria)
        {
            if (criteria is HybridDictionary)
            {
                Hash = (HybridDictionary)criteria;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao iDao = null;
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Grid ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.FrontEndQry ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DropDown)
                    {
                        iDao = (IDao)ObjectFactory.CreateObject(_assemblypath.Management);
                        DataSource = iDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
            
        }

        /// <summary>
        /// Delete and CDelete both call DeleteData. As in Load, an error appears only in ExcMessage
        /// and never in ResultType.
        /// </summary>
        void IModel.Delete(object criteria)
        {
            if (criteria is HybridDictionary)
            {
                Hash = (HybridDictionary)criteria;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao iDao = null;
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Delete ||
                        ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.CDelete)
                    {
                        iDao = (IDao)ObjectFactory.CreateObject(_assemblypath.Management);
                        DataSource = iDao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion
    }
}
