/*
 * Serves appraisal-event records in two ways, chosen by the vkModule entry. The NHibernate path
 * maps dictionary values onto a TblAppraisalevent and saves, updates, loads or deletes it on the
 * request's current session. The view-model path reads report data through DAOs named
 * selectAppraisaleventReport or SelectEmployeereportType. ViewModelToDomainObject is where
 * dictionary keys become entity fields, and Save calls it before opening its transaction. Session
 * exceptions are caught and turned into an Error result. Their message and any inner exception's
 * message are joined into ExcMessage, with AppManager.NewLine between them.
 */
using System;
using System.Collections.Specialized;

using System.IO;
using System.Web;
using System.Data.SqlClient;


using System.Net.Mail;

using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

using System.Web.UI;

using System.Web.Caching;

using System.Web.Security;

using System.Resources;

using NHibernate;
using EasyPayDomain;



namespace EasyPay.Model
{
    public class M_EmployeeReports : ModelBase, IModel
    {

        #region [ Constructor function Block ]

        public M_EmployeeReports()
        {
        }

        #endregion

        #region [ Exposed Functions (Save,Update) ]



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


        #region [ View Model Mapping ]

        /// <summary>
        /// Fills an appraisal event from Hash. The key is copied only when bView is true, and the
        /// company comes from Users.CompanyID, not from the dictionary. The period bounds are
        /// stored as strings, and only the event date goes through ValueConverter.Date. Objects of
        /// other types are returned unchanged.
        /// </summary>
        private object ViewModelToDomainObject(object c, bool bView)
        {
            if (c is TblAppraisalevent)
            {
                TblAppraisalevent objAppraisalEvent = (TblAppraisalevent)c;
                if (bView)
                {
                    objAppraisalEvent.AppraisaleventPid = ValueConverter.Int(Hash[VKey.vkAppraisaleventPid]);
                }

                objAppraisalEvent.CompanyFid = Users.CompanyID;
                objAppraisalEvent.Appraisaleventremarks = ValueConverter.Str(Hash[VKey.vkAppraisaleventremarks]);
                objAppraisalEvent.Appraisalperiodfrom = ValueConverter.Str(Hash[VKey.vkAppraisalperiodfrom]);
                objAppraisalEvent.Appraisalperiodto = ValueConverter.Str(Hash[VKey.vkAppraisalperiodto]);
                objAppraisalEvent.Dateofappraisalevent = ValueConverter.Date(Hash[VKey.vkDateofappraisalevent]);

            }
            return c;
        }
        #endregion

        #region [ Private functions (called by model functions) ]

        private void Save(object c, Enums.CRUDMode VSaveMode)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKNHibernate)
                {
                    TblAppraisalevent objAppraisalEvent;

                    // Passing true copies vkAppraisaleventPid into the entity, which Update then
                    // passes as the identifier of the row to change.
                    objAppraisalEvent = (TblAppraisalevent)ViewModelToDomainObject(new TblAppraisalevent(), true);

                    ISession vSession = NHibernateHttpModule.CurrentSession;
                    ITransaction vTransaction = null;
                    try
                    {

                        vTransaction = vSession.BeginTransaction();

                        // Save maps to Session.Save, Update to Update with the copied key, and
                        // OverWrite to SaveOrUpdate. Exactly one of these runs for each of the
                        // three modes.
                        if (VSaveMode == Enums.CRUDMode.Save)
                        {
                            vSession.Save(objAppraisalEvent);
                        }
                        else if (VSaveMode == Enums.CRUDMode.Update)
                        {
                            vSession.Update(objAppraisalEvent, objAppraisalEvent.AppraisaleventPid);
                        }

                        if (VSaveMode == Enums.CRUDMode.OverWrite)
                        {
                            vSession.SaveOrUpdate(objAppraisalEvent);
                        }

                        vTransaction.Commit();

                        // Only Save reports VMSave; Update and OverWrite both report VMUpdate.
                        this.Message = VSaveMode == Enums.CRUDMode.Save ? VMessage.VMSave : VMessage.VMUpdate;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (System.Exception ex)
                    {
                        // Rolls back the transaction begun above. For an exception with an inner
                        // one, ExcMessage holds the outer message, a newline, then the inner
                        // message; otherwise the second part is empty.
                        vTransaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = VMessage.VMExcep;
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                    return;


                }
            }
        }

        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = null;


                    // The three report functions share the selectAppraisaleventReport DAO and
                    // SelectData. The two grid-search functions use SelectEmployeereportType with
                    // SelectDataSet. The report-view function uses that same DAO with SelectData.
                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetEmployeeReport)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("selectAppraisaleventReport");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSearchByCode)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("selectAppraisaleventReport");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetEmployeeAppraisalRptView)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("selectAppraisaleventReport");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridEmployeeSearch)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("SelectEmployeereportType");

                        this.DataSource = vDAO.SelectDataSet(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGridEmployeeSearchWithGroup)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("SelectEmployeereportType");

                        this.DataSource = vDAO.SelectDataSet(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetEmployeeReportView)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("SelectEmployeereportType");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;
                    }


                    // The return keeps a failed view-model request from reaching the NHibernate
                    // check. A successful one simply does not match that module value.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }


                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKNHibernate)
                {

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetRecord)
                    {
                        ISession vSession = NHibernateHttpModule.CurrentSession;

                        TblAppraisalevent objAppraisalevent = new TblAppraisalevent();
                        try
                        {
                            // Loads the event with the integer value of vkAppraisaleventPid into a
                            // fresh instance. It is then evicted, so the returned object is no
                            // longer tracked by the session. Any exception during loading becomes
                            // an Error with the combined message text.
                            vSession.Load(objAppraisalevent, ValueConverter.Int(this.Hash[VKey.vkAppraisaleventPid]));
                            this.DataSource = objAppraisalevent;
                            vSession.Evict(objAppraisalevent);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (System.Exception ex)
                        {
                            this.Message = VMessage.VMExcep;
                            this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }


        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKNHibernate)
                {
                    ISession vSession = NHibernateHttpModule.CurrentSession;
                    ITransaction vTransaction = null;
                    try
                    {

                        vTransaction = vSession.BeginTransaction();


                        // Deletes through an HQL query built from the integer value of the key. A
                        // key of 42, for example, gives "FROM TblAppraisalevent WHERE
                        // AppraisaleventPid=42".
                        vSession.Delete("FROM TblAppraisalevent WHERE AppraisaleventPid=" + ValueConverter.Int(this.Hash[VKey.vkAppraisaleventPid]));

                        // Commit happens only if the delete query did not throw. The catch below
                        // rolls back and reports Error.
                        vTransaction.Commit();

                        this.Message = VMessage.VMDelete;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;

                    }
                    catch (System.Exception ex)
                    {
                        vTransaction.Rollback();
                        this.Message = VMessage.VMExcep;
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                    return;
                }




            }

        }

        #endregion

    }
}
