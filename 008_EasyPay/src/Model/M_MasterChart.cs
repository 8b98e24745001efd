/*
 * Dispatches master chart requests from HybridDictionary criteria to DAOs created by
 * ObjectFactory, mostly from the MasterChart assembly path. Writes and reads act only for a
 * tabular Source, while delete checks TransactionType alone. Load holds the widest set of cases,
 * each choosing between SelectData and SelectDataSet, and one case lets the criteria name the DAO
 * type to create. Only Load turns a DAO error message into an Error result; writes and deletes
 * report Success and leave any message in ExcMessage.
 */
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    public class M_MasterChart : ModelBase, IModel
    {
        #region Constructor
        public M_MasterChart()
        { }
        #endregion

        #region IModel Members
        /// <summary>
        /// Save, Create and Update all go through save, which ignores the mode and follows
        /// TransactionType.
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
        /// AutoSave inserts and AutoUpdate updates, and other types do nothing and leave ResultType
        /// as it was. ResultType becomes Success without ExcMessage being read, so a failed write
        /// shows up only in ExcMessage.
        /// </summary>
        private void save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = null;
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoSave)
                    {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        return;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoUpdate)
                    {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// Each branch creates its own MasterChart DAO, so a type that matches no branch creates
        /// none. GridByEmployee and DynamicDropDown use SelectDataSet. DropDown, GetAccountInfo,
        /// GetBankInfo, GetAccTypeInfo, GridEmptyEmpBank, GetUnVisibleFields and GetMappingField
        /// use SelectData.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = null;
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridByEmployee)
                    {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DropDown)
                    {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                     else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetAccountInfo)
                     {
                         i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                         DataSource = i.SelectData(Hash, out ExcMessage);
                         ResultType = Enums.Result.Success;
                     }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetBankInfo)
                    {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetAccTypeInfo)
                     {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GridEmptyEmpBank)
                     {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                     else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetBankinfo) 
                     {
                        // The DAO type comes from the DLL entry of the criteria rather than a
                        // fixed assembly path. The caller must supply a type that ObjectFactory
                        // can create and that implements IDao, or the cast throws.
                        i =(IDao)(ObjectFactory.CreateObject(ValueConverter.Str(Hash["DLL"])));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                     }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DynamicDropDown)
                     {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetUnVisibleFields ||
                             ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.GetMappingField)
                     {
                        i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
                    // A non-empty DAO message from whichever branch ran changes the result to
                    // Error with the generic failed prompt.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// No Source check is made here. AutoDelete removes through the MasterChart DAO, and
        /// DelRejBnkFile goes to the SystemAmin DAO instead. Both set Success without reading
        /// ExcMessage.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.AutoDelete)
                {
                    IDao i = null;
                    i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterChart));
                    DataSource = i.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                    return;
                }
                else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.DelRejBnkFile)
                {
                    IDao i = null;
                    i = (IDao)(ObjectFactory.CreateObject(_assemblypath.SystemAmin));
                    DataSource = i.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
            }
        }
       #endregion
    }
}
