/*
 * Routes requests that arrive as a HybridDictionary either to a DAO created by name through
 * ObjectFactory or to the request's NHibernate session, depending on the value stored under one
 * mode key. The IModel Save, Create and Update entry points all funnel into the private Save,
 * which only ever calls UpdateData. Load picks a DAO from an action value and runs SelectData, or
 * it loads a single TblAction through NHibernate. Delete either deletes through an NHibernate
 * query in a transaction or goes through the DAO. Results are handed back through inherited state
 * (Hash, DataSource, Message, ExcMessage, ResultType), which the caller reads after the call
 * returns.
 */
using System;
using System.Collections.Specialized;
using System.Linq;

using NHibernate;
using NHibernate.Criterion;

using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPayDomain;


namespace EasyPay.Model
{
    public class M_TDSSheet : ModelBase, IModel
    {
        #region [IModel interface implementation. Note that none of the methods other than CrudLoad return a useful data]

        public M_TDSSheet()
        {
        }

        /// <summary>
        /// IModel.Save passes OverWrite, Create passes Save and Update passes Update. The private
        /// Save below does not branch on the mode, so the keys in the dictionary alone decide what
        /// runs.
        /// </summary>
        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);
        }

        #endregion


        #region "Save(CRUD+) Methods"

        /// <summary>
        /// Returns obj as given; the boolean argument has no effect in this class.
        /// </summary>
        private object CreateObject(object obj, bool iCrElSv)
        {
            return obj;
        }

        /// <summary>
        /// Used to Save(CrElSv), Create(Cr only), Update(El only)
        /// </summary>
        private void Save(object c, Enums.CRUDMode pMode)
        {
            // Any argument that is not a HybridDictionary is ignored, and DataSource, Message and
            // ResultType keep whatever values they had before.
            if ((c is HybridDictionary))
            {
                // The request is stored in the shared Hash field so that the DAO call and any
                // later reads work from the same dictionary.
                Hash = (HybridDictionary)c;

                // Only the DAO mode is handled here; any other mode value returns without touching
                // the result state.
                if (ValueConverter.Str((Hash[StringTable.ResolveString(143273004)])) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created before the action is checked, so an unmatched action
                    // still constructs one but never calls it.
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146571509));
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146467358))
                    {
                        // This path never checks ExcMessage, so ResultType stays Success whatever
                        // the DAO writes into ExcMessage.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        #endregion

        #region "Load Methods"

        /// <summary>
        /// Used to GetList, View (CrUmDe)
        /// </summary>
        void IModel.Load(object c)
        {
            // Non-dictionary input does nothing. After that, the mode key selects between the DAO
            // query branch and the NHibernate single-entity branch.
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    IDao dao = null;
                    // The action is read once and tested against ten values in turn. The first
                    // value uses its own DAO name, while the other nine resolve the same DAO name
                    // and differ only in what that DAO reads from Hash. An unmatched action leaves
                    // DataSource unchanged and falls through to the error check.
                    string action = ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]);
                    if (action == StringTable.ResolveString(143776899))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146610900));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143679961))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143679534))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143682216))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143682077))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143673259))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(144388249))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143672773))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143672527))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (action == StringTable.ResolveString(143672108))
                    {
                        dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(143377364));
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Runs after whichever branch matched and turns the Success set above into
                    // Error with a generic message when ExcMessage is not empty. The DAO's
                    // detailed text stays in ExcMessage.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.ResolveString(143364489);
                        ResultType = Enums.Result.Error;
                    }
                }

                else if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)))
                {
                    // Only one action is served in NHibernate mode; other actions leave the result
                    // state untouched.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146575243))
                    {
                        // Uses the session bound to the current HTTP request, so the loaded entity
                        // comes from that request's unit of work.
                        ISession session = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblAction setting = new EasyPayDomain.TblAction();
                        try
                        {
                            // session.Load fills the supplied TblAction instance with the row
                            // whose id is the integer form of the id value in Hash.
                            session.Load(setting, ValueConverter.Int(Hash[StringTable.ResolveString(143011832)]));
                            DataSource = setting;
                            // Evicting detaches the instance, so later changes the caller makes to
                            // DataSource are not tracked or flushed by the session.
                            session.Evict(setting);

                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = StringTable.ResolveString(143364489);
                            // Joins the outer and inner exception messages with
                            // AppManager.NewLine; the second part is empty when there is no inner
                            // exception.
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion

        #region "Delete Methods"

        /// <summary>
        /// Used to Delete Delete Alt records from the database
        /// </summary>
        void IModel.Delete(object c)
        {
            // Two delete routes exist: NHibernate mode deletes by query inside a transaction, and
            // DAO mode calls DeleteData.
            if ((c is HybridDictionary))
            {
                Hash = (HybridDictionary)c;

                if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(144423479)))
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        // Begin, delete and commit sit in one try block, so a failure in any of
                        // them reaches the rollback below.
                        transaction = session.BeginTransaction();
                        // The query text is a string-table prefix followed by the integer id from
                        // Hash; session.Delete(string) runs that query and deletes each object it
                        // returns.
                        session.Delete(StringTable.ResolveString(146610906) + ValueConverter.Int(Hash[StringTable.ResolveString(146470681)]));
                        transaction.Commit();

                        // The success message and an empty ExcMessage are set only after Commit
                        // returns.
                        Message = StringTable.ResolveString(146574924);
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // Rolls back the open transaction so that a failed commit leaves no
                        // partial delete, then reports the error in the same format that Load
                        // uses.
                        transaction.Rollback();
                        Message = StringTable.ResolveString(143364489);
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
                else if ((ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673)))
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(StringTable.ResolveString(146571509));
                    // When this flag in Hash is true, ViewSalaryStore is cleared and the method
                    // returns at once. No record is deleted, and DataSource and ResultType keep
                    // their previous values.
                    if (ValueConverter.Bool(Hash[StringTable.ResolveString(146605273)]))
                    {
                        ViewSalaryStore.Clear(); return;
                    }
                    // DeleteData runs only for this one action, and ResultType is set to Success
                    // without checking ExcMessage.
                    if (ValueConverter.Str(Hash[StringTable.ResolveString(143289925)]) == StringTable.ResolveString(146470771))
                    {
                        DataSource = dao.DeleteData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion

    }
}
