/*
 * Provides master report data and an activity entity through the IModel interface. Writes and
 * deletes use the request's NHibernate session inside a transaction and work on TblActivity. Reads
 * take one of three routes: a DAO from the MasterReport assembly path for a tabular Source,
 * MasterReportsDataStore, or a load of one TblActivity by the PID entry for a Hibernate Source.
 * Outcomes go into the inherited DataSource, Message, ExcMessage and ResultType, and caught
 * exceptions become an Error result.
 */
using System.Collections.Specialized;
using System.Data;
using EasyPayDomain;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    public class M_MasterReports : ModelBase, IModel
    {

        #region Constructor
        public M_MasterReports()
        { }
        #endregion

        #region IModel Members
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
        /// Unlike the other entry points, this one branches on the CRUD mode. Save calls
        /// session.Save, Update calls session.Update with the entity's ActivityPid as id, and
        /// OverWrite calls SaveOrUpdate. The entity is a new TblActivity passed through
        /// objectfilter, which returns it unchanged, so no value from Hash is set on it.
        /// </summary>
        private void save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Hibernate)
                {
                    TblActivity objCompany = (TblActivity)objectfilter(new TblActivity(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        // The transaction is begun inside the try, so a failure to begin it is
                        // reported like any other error.
                        tx = session.BeginTransaction();

                        if (e == Enums.CRUDMode.Save)
                        {
                            session.Save(objCompany);
                        }
                        else
                            if (e == Enums.CRUDMode.Update)
                            {
                                session.Update(objCompany, objCompany.ActivityPid);
                            }

                        if (e == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(objCompany);
                        }

                        tx.Commit();

                        // Only Save mode gets the save prompt; Update and OverWrite both report
                        // the update prompt.
                        Message = e == Enums.CRUDMode.Save ? _promptmsg.Save : _promptmsg.Update;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (System.Exception ex)
                    {
                        ResultType = Enums.Result.Error;
                        Message = _promptmsg.TransactionFailed;
                        // The error text joins the exception message and, when present, the inner
                        // exception's message, separated by AppManager.NewLine. Without an inner
                        // exception the text ends with that separator.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Grid reads go through SelectData on the MasterReport DAO. ReportDataStore instead passes
        /// the criteria to MasterReportsDataStore.GetDataStore, and neither stores its return in
        /// DataSource nor sets ResultType.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Tabular)
                {
                    IDao i = (IDao)(ObjectFactory.CreateObject(_assemblypath.MasterReport));
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Grid)
                    {
                        DataSource = i.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                     else if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.ReportDataStore)
                     {
                         MasterReportsDataStore.GetDataStore(Hash);
                     }
                    // A non-empty DAO message turns the result into Error with the generic failed
                    // prompt before the method returns.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = _promptmsg.TransactionFailed;
                        ResultType = Enums.Result.Error;
                        return;
                    }

                }
                else if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Hibernate)
                {
                    if (ValueConverter.Str(Hash[_modelkey.TransactionType]) == _transtype.Select)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblActivity objActivity = new TblActivity();
                        try
                        {
                            // session.Load fills the given instance with the entity whose id is
                            // the integer read from the PID entry.
                            session.Load(objActivity, ValueConverter.Int(Hash["PID"]));
                            DataSource = objActivity;
                            // Evict detaches the loaded entity from the session. Changes a caller
                            // later makes through DataSource are then not tracked or flushed by
                            // that session.
                            session.Evict(objActivity);
                            ResultType = Enums.Result.Success;
                        }
                        catch (System.Exception ex)
                        {
                            Message = _promptmsg.TransactionFailed;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
           
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[_modelkey.Source]) == _modelsource.Hibernate)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();
                        // This call uses the query overload of ISession.Delete. The text in
                        // _modelkey.PID is joined with the integer from the PID entry and run as a
                        // query, and every object the query returns is deleted.
                        session.Delete(_modelkey.PID + ValueConverter.Int(Hash["PID"]));
                        tx.Commit();
                        Message = _promptmsg.Delete;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (System.Exception ex)
                    {
                        Message = _promptmsg.TransactionFailed;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion
    }
}
