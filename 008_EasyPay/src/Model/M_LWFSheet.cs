/*
 * Runs DAO-backed updates, lookups and deletions for LWF sheet data, along with a single-action
 * load and the clearing of a DAO-side store. Create, Update and Save all reach Perform_LWFSheet,
 * which ignores the mode it receives and calls UpdateData only for one dispatch value, so the
 * three entry points behave the same. Load dispatches over ten dispatch values to one of two DAOs,
 * or loads a TblAction by id. Delete either runs a query-based delete in a transaction or, under
 * the other gate value, clears DAO.ViewSalaryStore or calls DeleteData. Results come back only
 * through DataSource, Message, ExcMessage and ResultType.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EasyPayDomain;
using NHibernate;
namespace EasyPay.Model
{
    /// <summary>
    /// The IModel members are implemented explicitly, so callers need an IModel reference to reach
    /// them.
    /// </summary>
    public class M_LWFSheet : ModelBase, IModel
    {
        #region Constructor
        public M_LWFSheet()
        {

        }
        #endregion

        #region " Interface Implementation "
        void IModel.Save(object source)
        {
            Perform_LWFSheet(source, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object source)
        {
            Perform_LWFSheet(source, Enums.CRUDMode.Save);
        }
        void IModel.Update(object source)
        {
            Perform_LWFSheet(source, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Returns its argument unchanged and is never called inside this class.
        /// </summary>
        private object LWFSheetPopulator(object o, bool id)
        {
            return o;
        }
        /// <summary>
        /// The mode parameter is not read, so OverWrite, Save and Update produce identical
        /// behaviour.
        /// </summary>
        private void Perform_LWFSheet(object source, Enums.CRUDMode mode)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The same DAO name is used by the DeleteData path in Delete.
                    EasyPay.Model.DAO.IDao objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146571509));
                    // Any other dispatch value does nothing, leaving DataSource, Message and
                    // ResultType as they were.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146467358))
                    {
                        DataSource = objDAO.UpdateData(Hash, out ExcMessage);
                        // ResultType becomes Success unless UpdateData leaves an error text in
                        // ExcMessage, in which case Message is set and ResultType becomes Error.
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Under the gate value used for writes, ten dispatch values each call SelectData with the
        /// whole dictionary. Under the other gate value, one dispatch value loads a single
        /// TblAction. Unmatched values leave the result fields unchanged.
        /// </summary>
        void IModel.Load(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = null;
                    // Only this first dispatch value uses its own DAO; the other nine branches all
                    // create the same shared DAO by name.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143776899))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146610900));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143679961))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143679534))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143682216))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143682077))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143673259))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(144388249))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143672773))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143672527))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(143672108))
                    {
                        objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = objDAO.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // An error text from any branch's SelectData replaces Success with Error and
                    // the general failure message.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479) && ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146575243))
                {
                    // This branch loads a TblAction by the id in the dictionary, not a sheet row,
                    // and evicts it so that changes to DataSource are not flushed by the shared
                    // session.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    EasyPayDomain.TblAction action = new EasyPayDomain.TblAction();
                    try
                    {
                        session.Load(action, ValueConverter.Int(Hash[StringTable.ResolveString(143011832)]));
                        DataSource = action;
                        session.Evict(action);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Two gate values lead to two different kinds of delete: a query-based delete in a session
        /// transaction, or the DAO paths under the gate value used for writes.
        /// </summary>
        void IModel.Delete(object source)
        {
            if (source is HybridDictionary)
            {
                Hash = (HybridDictionary)source;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;
                    try
                    {
                        transaction = session.BeginTransaction();
                        // The integer id is appended to a resolved prefix, and
                        // ISession.Delete(string) removes every object that query returns. No
                        // audit entry is written for sheet deletes.
                        session.Delete(string.Concat(StringTable.ResolveString(146610906), ValueConverter.Int(Hash[StringTable.ResolveString(146470681)])));
                        transaction.Commit();
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Failures set the generic error message and record both the exception
                        // text and any inner exception text.
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    EasyPay.Model.DAO.IDao objDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146571509));
                    // When this flag converts to true, the shared DAO.ViewSalaryStore is cleared
                    // and the method returns without calling DeleteData or setting any result
                    // field, so ResultType keeps its previous value.
                    if (ValueConverter.Bool(Hash[StringTable.ResolveString(146605273)]))
                    {
                        DAO.ViewSalaryStore.Clear();
                        return;
                    }
                    // DeleteData runs only for this request value. ResultType is Success unless
                    // ExcMessage holds an error text afterwards.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146470771))
                    {
                        DataSource = objDAO.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = StringTable.ResolveString(143364489);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
