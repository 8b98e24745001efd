/*
 * Inserts, updates, selects and deletes MAC address records through one DAO whose name is resolved
 * from StringTable; the NHibernate session is never used. Create, Update and Save all call
 * PerformAction, which ignores the mode it is given and chooses InsertData or UpdateData from the
 * dispatch entry. When the DAO reports an error, its own text becomes Message.
 */
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using NHibernate;
using NHibernate.Util;

namespace EasyPay.Model
{
    public class M_MacAddress : ModelBase, IModel
    {
        #region Constructor
        public M_MacAddress()
        {

        }
        #endregion

        #region " Interface Implementation "
        void IModel.Save(object source)
        {
            PerformAction(source, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object source)
        {
            PerformAction(source, Enums.CRUDMode.Save);
        }
        void IModel.Update(object source)
        {
            PerformAction(source, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Returns its argument unchanged and is never called inside this class.
        /// </summary>
        private object Populator(object o, bool id)
        {

            return o;
        }
        /// <summary>
        /// Insert or update is chosen by the dispatch entry alone; the mode parameter is not read.
        /// </summary>
        private void PerformAction(object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143278734));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763204))
                    {
                        DataSource = objDAO.InsertData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574911);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143763123))
                    {
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        Message = StringTable.ResolveString(146574870);
                        ResultType = Enums.Result.Success;
                    }
                    // A DAO error text replaces the success message set above and is shown as
                    // Message itself.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        void IModel.Load(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143278734));
                    // Both dispatch values run the same SelectData call, and the dispatch value
                    // stays in Hash for the DAO to act on.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775811))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775766))
                    {
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143278734));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143775908))
                    {
                        DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                        // Only an exact empty string counts as success; a null ExcMessage takes
                        // the error branch and leaves Message null.
                        if (ExcMessage == string.Empty)
                        {
                            Message = StringTable.ResolveString(146575083);
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
