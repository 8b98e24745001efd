/*
 * Saves, loads and deletes an employee's training records through NHibernate and through DAO
 * objects. Each operation receives the request as a HybridDictionary, keeps it in the shared Hash
 * field, and branches on its "CallType" and "QryType" entries. Create, Update and Save all go
 * through moContentUpdate, which has SetHybrid copy the dictionary into a new TblTraining before
 * persisting it in a transaction. Outcomes are reported through the Message, ExcMessage,
 * ResultType and DataSource members instead of return values.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Model;
using EasyPayDomain;
using EasyPay.Model.DAO.MsSql;

namespace EasyPay.Model
{
    /// <summary>
    /// IModel is implemented explicitly, so these operations are reachable only through an IModel
    /// reference; any argument that is not a HybridDictionary is ignored without error.
    /// </summary>
    public class M_Employee_HR_Training : ModelBase, IModel
    {
        #region IModel Members
        #region Constructor

        public M_Employee_HR_Training()
        { }


        #endregion Constructor

        /// <summary>
        /// Save maps to OverWrite (insert or update), Create to Save (insert only) and Update to
        /// Update; all three share the same form-handling path.
        /// </summary>
        void IModel.Save(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.OverWrite);
        }
        void IModel.Create(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.Save);
        }
        void IModel.Update(object c)
        {
            moContentUpdate(c, Enums.CRUDMode.Update);
        }
        /// <summary>
        /// Fills a TblTraining from the dictionary already stored in Hash, so Hash must be set
        /// before the call; anything other than a TblTraining is returned unchanged.
        /// </summary>
        private object SetHybrid(object c, bool loadKey)
        {
            if (c is TblTraining)
            {
                TblTraining oTrainingDetail = (TblTraining)c;
                if (loadKey)
                {
                    // With loadKey the primary key comes from "id", which lets Update and
                    // SaveOrUpdate address an existing row.
                    oTrainingDetail.TrainingPid = ValueConverter.Int(Hash["id"]);
                }
                // Only the ids of the employee and course references are set; the related rows
                // themselves are not loaded.
                oTrainingDetail.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["EmployeeFId"]);
                oTrainingDetail.CourseFid.CoursePid = ValueConverter.Int(Hash["CourseFId"]);
                // These casts unbox directly, so "FromDate" and "ToDate" must hold a DateTime or
                // null; any other type throws InvalidCastException.
                oTrainingDetail.TrainingFromdate = (DateTime?)Hash["FromDate"];
                oTrainingDetail.TrainingTodate = (DateTime?)Hash["ToDate"];
                oTrainingDetail.Duration = ValueConverter.Str(Hash["Duration"]);
                oTrainingDetail.Costoftraining = ValueConverter.Dbl(Hash["Cost"]);
                // A rating of 0 or less means none: for example "RatingFid" = 0 sets the reference
                // to null, while 3 stores RatingPid = 3.
                if (ValueConverter.Int(Hash["RatingFid"]) > 0)
                {
                    oTrainingDetail.RatingFid.RatingPid = ValueConverter.Int(Hash["RatingFid"]);
                }
                else
                {
                    oTrainingDetail.RatingFid = null;
                }
                oTrainingDetail.TrainingRemarks = ValueConverter.Str(Hash["Remarks"]);
                // The company always comes from the logged-in user, not from the request.
                oTrainingDetail.CompanyFid = Users.CompanyID;
            }
            return c;
        }
        /// <summary>
        /// Runs only for CallType "Form"; the mode chooses the NHibernate call and the success
        /// message.
        /// </summary>
        private void moContentUpdate(object c, Enums.CRUDMode CRUDMode)
        {
            if (c is HybridDictionary)
            {
                // Stored in the inherited Hash field so SetHybrid can read it, and so the keys
                // written after commit reach the caller.
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Form")
                {
                    TblTraining oTrainingDetail = (TblTraining)SetHybrid(new TblTraining(), true);
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    IDao oTrainingDAO = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_Training_DAO");
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        if (CRUDMode == Enums.CRUDMode.Save)
                        {
                            oSession.Save(oTrainingDetail);
                        }
                        else if (CRUDMode == Enums.CRUDMode.Update)
                        {
                            oSession.Update(oTrainingDetail, oTrainingDetail.TrainingPid);
                        }
                        if (CRUDMode == Enums.CRUDMode.OverWrite)
                        {
                            oSession.SaveOrUpdate(oTrainingDetail);
                        }
                        oTransaction.Commit();
                        // Only Save reports the save message; Update and OverWrite both report the
                        // update message.
                        Message = CRUDMode == Enums.CRUDMode.Save ? Resources.Resource.V_MSG_SAVE_SUCCESS : Resources.Resource.V_MSG_UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // Written back into the caller's dictionary, asking it to refresh workflow
                        // details for the saved course.
                        Hash["QryType"] = "RefreshWFDetails";
                        Hash["ReportId"] = ValueConverter.Str(oTrainingDetail.CourseFid.CoursePid);
                    }
                    catch (Exception ex)
                    {
                        // Any failure rolls back; ExcMessage joins the exception message and any
                        // inner message with AppManager.NewLine.
                        oTransaction.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Resources.Resource.V_MSG_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Accessor calls pick a DAO by QryType, while Form/Query loads one TblTraining entity by
        /// "id".
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Accessor")
                {
                    IDao oIDao = null;
                    // Query reads from the training DAO; Quick and Report read from the
                    // personal-details DAO.
                    if (ValueConverter.Str(Hash["QryType"]) == "Query")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.M_Employee_HR_Training_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "Quick")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.Employee_Personal_Details_DAO");
                        {
                            DataSource = oIDao.SelectData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QryType"]) == "Report")
                    {
                        oIDao = (IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.MsSql.Employee_Personal_Details_DAO");
                        DataSource = oIDao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from the DAO turns the earlier Success into Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Resource.V_MSG_ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["CallType"]) == "Form" && ValueConverter.Str(Hash["QryType"]) == "Query")
                {
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    TblTraining oTrainingDetail = new TblTraining();
                    try
                    {
                        oSession.Load(oTrainingDetail, ValueConverter.Int(Hash["id"]));
                        DataSource = oTrainingDetail;
                        // Evicting detaches the returned entity, so later changes to DataSource
                        // are not tracked or flushed by this session.
                        oSession.Evict(oTrainingDetail);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        Message = Resources.Resource.V_MSG_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Only Form calls delete; the HQL selects the one TblTraining row whose key equals "id".
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["CallType"]) == "Form")
                {
                    NHibernate.ISession oSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction oTransaction = null;
                    try
                    {
                        oTransaction = oSession.BeginTransaction();
                        // The id passes through ValueConverter.Int before it is appended to the
                        // query text.
                        oSession.Delete("From TblTraining where TrainingPid=" + ValueConverter.Int(Hash["id"]));
                        oTransaction.Commit();
                        Message = Resources.Resource.V_MSG_DELETE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        oTransaction.Rollback();
                        Message = Resources.Resource.V_MSG_ERROR;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
    }
}
