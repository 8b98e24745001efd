/*
 * Serves appraisal-event and payroll-spread data. With MODE LOAD, Load either runs a DAO named in
 * the request and may hand its result to a second DAO, or fetches a multi-table payroll DataSet
 * and renames its tables from AppConstants. With MODE SAVE it reads one TblAppraisalevent by key.
 * Save, Create and Update write no entity here; they only run a string query through
 * BLMAppraisalMaster when ACTION is LOAD_EX. Delete removes one appraisal event by key in a
 * transaction.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using EasyPay.Core;
using EasyPayDomain;
using EasyPay.Model.DAO;
using NHibernate;

namespace EasyPay.Model
{
    public class M_EmployeeFilter : ModelBase, IModel
    {
        public M_EmployeeFilter()
            : base()
        {
        }

        void IModel.Save(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Save);
        }

        void IModel.Update(object objHash)
        {
            AssignHashToXML(objHash, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies appraisal-event fields from Hash. The period bounds stay strings, and the event
        /// date is wrapped in a DateTime? built from ValueConverter.Date, so it is never null after
        /// this call.
        /// </summary>
        private object AssignXMLDetails(object objXML, bool isPIDNeeded)
        {
            if (objXML is TblAppraisalevent)
            {
                var appraisalEventEntity = (TblAppraisalevent)objXML;
                if (isPIDNeeded)
                {
                    appraisalEventEntity.AppraisaleventPid = ValueConverter.Int(Hash["AppraisaleventPID"]);
                }
                appraisalEventEntity.CompanyFid = Users.CompanyID;
                appraisalEventEntity.Appraisaleventremarks = ValueConverter.Str(Hash["Appraisaleventremarks"]);
                appraisalEventEntity.Appraisalperiodfrom = ValueConverter.Str(Hash["Appraisalperiodfrom"]);
                appraisalEventEntity.Appraisalperiodto = ValueConverter.Str(Hash["Appraisalperiodto"]);
                appraisalEventEntity.Dateofappraisalevent = new DateTime?(ValueConverter.Date(Hash["Dateofappraisalevent"]));
            }
            return objXML;
        }

        /// <summary>
        /// The CRUD mode does not change this path. Each of the three write entry points checks
        /// only ACTION LOAD_EX and, on a match, puts the DAO's GetStringData result in DataSource.
        /// MODE is not consulted, and ResultType becomes Success even when ExcMessage was set.
        /// </summary>
        private void AssignHashToXML(object objHash, Enums.CRUDMode enumCRUDMode)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["ACTION"]) == "LOAD_EX")
                {
                    DAO.IDao objIDao = null;
                    objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMAppraisalMaster");
                    DataSource = objIDao.GetStringData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                }
            }
        }

        void IModel.Load(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "LOAD")
                {
                    DAO.IDao objIDao = null;
                    // The DAO type name comes from Hash key DAOBL, so this branch can run any DAO
                    // name ObjectFactory can create; ACTION must still be the literal
                    // BLMAppraisalMaster.
                    if (ValueConverter.Str(Hash["ACTION"]) == "BLMAppraisalMaster")
                    {
                        objIDao = (DAO.IDao)ObjectFactory.CreateObject(ValueConverter.Str(Hash["DAOBL"]));
                        DataSource = objIDao.SelectObject(Hash, out ExcMessage);
                        // When STORECODE is set and the select reported no error, the loaded
                        // DataSource is also handed to that DAO's InsertData with ACTION "SAVE"
                        // and APPLNLOGS. Its ExcMessage replaces the one from the select.
                        if (ValueConverter.IsEmpty(ExcMessage) && !ValueConverter.IsBlank(Hash["STORECODE"]))
                        {
                            HybridDictionary objHashCache = new HybridDictionary();
                            objHashCache["ACTION"] = "SAVE";
                            objHashCache["DataSource"] = DataSource;
                            objHashCache["APPLNLOGS"] = Hash["APPLNLOGS"];
                            IDao objIDaoCache = (IDao)ObjectFactory.CreateObject(ValueConverter.Str(Hash["STORECODE"]));
                            objIDaoCache.InsertData(objHashCache, out ExcMessage);
                        }
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ACTION"]) == "PAYROLL_PROCESS_SPREAD")
                    {
                        objIDao = (DAO.IDao)ObjectFactory.CreateObject("BLMAppraisalMaster");
                        DataSet dsResult = objIDao.SelectDataSet(Hash, out ExcMessage);
                        // The renaming indexes tables 0 to 9, so a non-null result needs at least
                        // ten tables or the indexer throws outside any try block. A null result is
                        // stored as DataSource unchanged.
                        if (dsResult != null)
                        {
                            dsResult.Tables[0].TableName = AppConstants.PER_EMPDETAILS_TABLE;
                            dsResult.Tables[1].TableName = AppConstants.PER_EMP_LEAVESREMAINING;
                            dsResult.Tables[2].TableName = AppConstants.PER_EMP_ALLOWANCE;
                            dsResult.Tables[3].TableName = AppConstants.PER_EMP_PERDIEM;
                            dsResult.Tables[4].TableName = AppConstants.PER_EMPDETAILS_TABLE_OT;
                            dsResult.Tables[5].TableName = AppConstants.PER_EMP_ALLOWANCE_OT;
                            dsResult.Tables[6].TableName = AppConstants.PER_EMP_LOANDED;
                            dsResult.Tables[7].TableName = AppConstants.PER_EMP_EXITGRATUITY;
                            dsResult.Tables[8].TableName = AppConstants.PER_EMP_GRATUITYPROVISION;                            
                            dsResult.Tables[9].TableName = AppConstants.PER_EMP_NONMONTHLYLOAN;
                        }
                        DataSource = dsResult;
                        ResultType = Enums.Result.Success;
                    }
                    // Any ExcMessage left by either branch, including one from the InsertData
                    // call, turns the result into an Error with LoadDataError.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Resources.Messages.LoadDataError;
                        ResultType = Enums.Result.Error ;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    if (ValueConverter.Str(Hash["ACTION"]) == "LOAD_EX")
                    {
                        ISession objSession = NHibernateHttpModule.CurrentSession;
                        TblAppraisalevent appraisalevent = new TblAppraisalevent();
                        try
                        {
                            // Reads the event by the posted key and detaches it, so changes to
                            // DataSource are not flushed.
                            objSession.Load(appraisalevent, ValueConverter.Int(Hash["AppraisaleventPID"]));
                            DataSource = appraisalevent;
                            objSession.Evict(appraisalevent);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Resources.Messages.LoadDataError;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one appraisal event by key for MODE SAVE. It uses the same HQL delete-by-key
        /// pattern as the asset model but writes no audit entry.
        /// </summary>
        void IModel.Delete(object objHash)
        {
            if (objHash is HybridDictionary)
            {
                Hash = (HybridDictionary)objHash;
                if (ValueConverter.Str(Hash["MODE"]) == "SAVE")
                {
                    ISession objSession = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction objTransaction = null;
                    try
                    {
                        objTransaction = objSession.BeginTransaction();
                        // The key is converted to an integer before concatenation. The delete runs
                        // inside the transaction, so a failure is rolled back and reported with
                        // LoadDataError.
                        objSession.Delete("from TblAppraisalevent where AppraisaleventPid = " + ValueConverter.Int(Hash["AppraisaleventPID"]));
                        objTransaction.Commit();
                        Message = Resources.Messages.DeleteSuccessfully;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        objTransaction.Rollback();
                        Message = Resources.Messages.LoadDataError;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error ;
                    }
                }
            }
        }
    }
}
