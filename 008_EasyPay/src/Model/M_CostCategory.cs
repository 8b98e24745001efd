/*
 * Creates, updates, reads and deletes three related kinds of record: cost categories, cost centres
 * and cost-centre coordinates. Each request is a HybridDictionary whose QueryType picks the record
 * kind and whose DaoInterface picks between a data-access object and the current NHibernate
 * session. The three IModel write entry points all go through ExecuteOperation with a CRUD mode.
 * ExecuteOperation builds an entity from the dictionary through PopulateEntity, checks for
 * duplicates with the CostCategory dao, writes inside a transaction and then audits. Hash holds
 * the request that PopulateEntity reads, so it must be set first, and every outcome is left in
 * Message, ExcMessage, ResultType and DataSource.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Web.SessionState;
using System.Timers;
using System.IO;
using NHibernate;
using NHibernate.Criterion;
using EasyPayDomain;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_CostCategory : ModelBase, IModel
    {
        #region Public Constructors...

        public M_CostCategory() : base() { }

        #endregion

        #region IModel Members...

        /// <summary>
        /// IModel.Save maps to OverWrite (SaveOrUpdate), Create maps to Save (an insert) and Update
        /// maps to Update. ExecuteOperation also passes the mode to the dao through
        /// HashControlInfo.
        /// </summary>
        void IModel.Save(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            ExecuteOperation(c, Enums.CRUDMode.Update);
        }

        #endregion

        /// <summary>
        /// Copies request values onto whichever of the three entity types it receives and returns
        /// the same object; any other type comes back unchanged. Every call here passes
        /// isPidRequired true, so the key from the dictionary is set as well, and session.Update
        /// and SaveOrUpdate read it from the entity. Each branch takes CompanyFid from
        /// Users.CompanyID, not from the dictionary.
        /// </summary>
        private object PopulateEntity(object c, bool isPidRequired)
        {
            if (c is TblCostcategory)
            {
                TblCostcategory _CostCategory = (TblCostcategory)c;
                if (isPidRequired) { _CostCategory.CostcategoryPid = ValueConverter.Int(Hash["CostCategoryPid"]); }
                _CostCategory.Costcategorycode = ValueConverter.Str(Hash["CostcategoryCode"]);
                _CostCategory.Costcategoryname = ValueConverter.Str(Hash["CostcategoryName"]);
                _CostCategory.Type = ValueConverter.Str(Hash["type"]);
                _CostCategory.CompanyFid = Users.CompanyID;
            }

            if (c is TblCostcenter)
            {
                TblCostcenter _CostCenter = (TblCostcenter)c;
                if (isPidRequired) { _CostCenter.CostcenterPid = ValueConverter.Int(Hash["CostCenterPid"]); }
                // A cost centre's code and name come from the CostcategoryCode and
                // CostcategoryName keys, and its parent from CostCategoryPid. Writing through
                // CostcategoryFid assumes the new entity already holds a non-null reference object
                // there; otherwise this throws before ExecuteOperation opens its transaction.
                _CostCenter.CostcategoryFid.CostcategoryPid = ValueConverter.Int(Hash["CostCategoryPid"]);
                _CostCenter.Costcentername = ValueConverter.Str(Hash["CostcategoryName"]);
                _CostCenter.Costcentercode = ValueConverter.Str(Hash["CostcategoryCode"]);
                _CostCenter.CompanyFid = Users.CompanyID;
            }
            if (c is TblCostCenterLatLong)
            {
                TblCostCenterLatLong _CostCenter = (TblCostCenterLatLong)c;
                if (isPidRequired) { _CostCenter.CostcenterLatLongPid = ValueConverter.Int(Hash["CostCenterLatLongPid"]); }
                // Coordinates follow the same pattern. CostCenterFid must already be non-null to
                // take the parent cost-centre key, and latitude, longitude and address are stored
                // as strings.
                _CostCenter.CostCenterFid.CostcenterPid = ValueConverter.Int(Hash["CostCenterPid"]);
                _CostCenter.Latitude = ValueConverter.Str(Hash["Latitude"]);
                _CostCenter.Longitude = ValueConverter.Str(Hash["Longitude"]);
                _CostCenter.Address = ValueConverter.Str(Hash["Address"]);
                _CostCenter.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        /// <summary>
        /// Acts only on NHDao requests. Each record kind runs the same steps: store the mode in
        /// HashControlInfo, build the entity, begin a transaction, check for duplicates (Save and
        /// Update only), write, commit, set the success message, then audit. OverWrite skips the
        /// duplicate check.
        /// </summary>
        private void ExecuteOperation(object c, Enums.CRUDMode cOperation)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash["DaoInterface"]) == "NHDao")
                {
                    #region * * *   The Data Manipulation Operation   * * *

                    #region   * *   N-Hibernate Operation   * *

                    if (ValueConverter.Str(Hash["QueryType"]) == "CostCategory")
                    {
                        // This is set before CheckRecordExist so the dao receives the mode in the
                        // same dictionary as the rest of the request.
                        Hash["HashControlInfo"] = cOperation;

                        IDao daoCategory = (IDao)ObjectFactory.CreateObject("CostCategory");

                        TblCostcategory _CostCategory = (TblCostcategory)PopulateEntity(new TblCostcategory(), true);

                        ISession session = NHibernateHttpModule.CurrentSession;
                        ITransaction transaction = null;
                        try
                        {
                            transaction = session.BeginTransaction();

                            if (cOperation == Enums.CRUDMode.Save || cOperation == Enums.CRUDMode.Update)
                            {
                                // A duplicate ends the call with ResultType Alert before any
                                // session write, so nothing is saved.
                                if (daoCategory.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    Message = "Record_Message_AlreadyExist";
                                    ExcMessage = "Record_Message_AlreadyExist";
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }

                            if (cOperation == Enums.CRUDMode.Save)
                            {
                                session.Save(_CostCategory); DataSource = _CostCategory.CostcategoryPid; // Getting the PID of the Saved COst Category...
                            }
                            else if (cOperation == Enums.CRUDMode.Update)
                            {
                                // Update passes the key explicitly. The else-if keeps Save and
                                // Update exclusive, and OverWrite matches neither, so it is
                                // handled by the separate test below.
                                session.Update(_CostCategory, _CostCategory.CostcategoryPid);
                            }

                            if (cOperation == Enums.CRUDMode.OverWrite)
                            {
                                // SaveOrUpdate lets NHibernate choose insert or update from the
                                // entity's identifier; no duplicate check runs in this mode.
                                session.SaveOrUpdate(_CostCategory);
                            }

                            // After the commit, the message below picks the save key only for
                            // Save. For example, both Update and OverWrite report
                            // Record_Message_Update_Success.
                            transaction.Commit();

                            // Setting Message Values for Insertion / Updation...
                            Message = (cOperation == Enums.CRUDMode.Save) ? "Record_Message_Save_Success" : "Record_Message_Update_Success";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // The audit is written only after a successful commit. It records the
                            // category key, code and name, with no parent value.
                            AuditController.WriteAudit(Convert.ToString(_CostCategory.CostcategoryPid), _CostCategory.Costcategorycode, _CostCategory.Costcategoryname, null, cOperation, AuditController.AuditTypes.Cost_Category);
                        }
                        catch (Exception exc)
                        {
                            // Any exception thrown inside the try rolls the transaction back. It
                            // reports the save-failure key, with the outer and inner exception
                            // messages joined by AppManager.NewLine.
                            transaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Record_Message_Save_Failure"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "CostCenter")
                    {
                        Hash["HashControlInfo"] = cOperation;

                        // Cost centres use the same CostCategory dao and the same steps. Only the
                        // entity type and the alert key differ, and unlike the category branch,
                        // Save here leaves DataSource unchanged.
                        IDao daoCategory = (IDao)ObjectFactory.CreateObject("CostCategory");

                        TblCostcenter _CostCenter = (TblCostcenter)PopulateEntity(new TblCostcenter(), true);

                        ISession session = NHibernateHttpModule.CurrentSession;
                        ITransaction transaction = null;
                        try
                        {
                            transaction = session.BeginTransaction();

                            if (cOperation == Enums.CRUDMode.Save || cOperation == Enums.CRUDMode.Update)
                            {
                                if (daoCategory.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    Message = "Duplicate_Cost_Center";
                                    ExcMessage = "Duplicate_Cost_Center";
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }

                            if (cOperation == Enums.CRUDMode.Save)
                            {
                                session.Save(_CostCenter);
                            }
                            else if (cOperation == Enums.CRUDMode.Update)
                            {
                                session.Update(_CostCenter, _CostCenter.CostcenterPid);
                            }

                            if (cOperation == Enums.CRUDMode.OverWrite)
                            {
                                session.SaveOrUpdate(_CostCenter);
                            }

                            transaction.Commit();
                            // Setting Message Values for Insertion / Updation...
                            Message = (cOperation == Enums.CRUDMode.Save) ? "Record_Message_Save_Success" : "Record_Message_Update_Success";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // The fourth audit value is the parent category key, read from the
                            // entity rather than from the dictionary.
                            AuditController.WriteAudit(Convert.ToString(_CostCenter.CostcenterPid), _CostCenter.Costcentercode, _CostCenter.Costcentername, Convert.ToString(_CostCenter.CostcategoryFid.CostcategoryPid), cOperation, AuditController.AuditTypes.Cost_Center);

                        }
                        catch (Exception exc)
                        {
                            transaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Record_Message_Save_Failure"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "CostCenterLatLong")
                    {
                        Hash["HashControlInfo"] = cOperation;

                        // Coordinates repeat the same steps with the same dao. On a duplicate,
                        // Message and ExcMessage receive two different keys here.
                        IDao daoCategory = (IDao)ObjectFactory.CreateObject("CostCategory");

                        TblCostCenterLatLong _CostCenterLatLong = (TblCostCenterLatLong)PopulateEntity(new TblCostCenterLatLong(), true);

                        ISession session = NHibernateHttpModule.CurrentSession;
                        ITransaction transaction = null;
                        try
                        {
                            transaction = session.BeginTransaction();

                            if (cOperation == Enums.CRUDMode.Save || cOperation == Enums.CRUDMode.Update)
                            {
                                if (daoCategory.CheckRecordExist(Hash, out ExcMessage))
                                {
                                    Message = "Duplicate_Cost_Center_LatLong";
                                    ExcMessage = "Duplicate_Cost_Center_LatLong_Exc";
                                    ResultType = Enums.Result.Alert;
                                    return;
                                }
                            }

                            if (cOperation == Enums.CRUDMode.Save)
                            {
                                session.Save(_CostCenterLatLong);
                            }
                            else if (cOperation == Enums.CRUDMode.Update)
                            {
                                session.Update(_CostCenterLatLong, _CostCenterLatLong.CostcenterLatLongPid);
                            }

                            if (cOperation == Enums.CRUDMode.OverWrite)
                            {
                                session.SaveOrUpdate(_CostCenterLatLong);
                            }

                            transaction.Commit();
                            // Setting Message Values for Insertion / Updation...
                            Message = (cOperation == Enums.CRUDMode.Save) ? "Record_Message_Save_Success" : "Record_Message_Update_Success";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;

                            // Latitude and longitude fill the audit's code and name positions, and
                            // the parent cost-centre key fills the fourth.
                            AuditController.WriteAudit(Convert.ToString(_CostCenterLatLong.CostcenterLatLongPid), Convert.ToString( _CostCenterLatLong.Latitude), Convert.ToString( _CostCenterLatLong.Longitude), Convert.ToString( _CostCenterLatLong.CostCenterFid.CostcenterPid), cOperation, AuditController.AuditTypes.Cost_Center_LatLong);

                        }
                        catch (Exception exc)
                        {
                            transaction.Rollback();
                            ResultType = Enums.Result.Error;
                            Message = "Record_Message_Save_Failure"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        }
                    }
                    #endregion

                    #endregion * * *   The Data Manipulation Operation   * * *
                }
            }
        }

        /// <summary>
        /// IDao requests send all three list query types to SelectData on the CostCategory dao. The
        /// string comparison is case-sensitive, so the category list answers to COSTCATEGORY while
        /// writes use CostCategory. NHDao requests load one entity by its key.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   For Select Operation   * * *

                    IDao dao = (IDao)ObjectFactory.CreateObject("CostCategory");
                    if (ValueConverter.Str(Hash["QueryType"]) == "COSTCATEGORY")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "CostCenter")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if(ValueConverter.Str(Hash["QueryType"]) == "CostCenterLatLongList")
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // This check runs whichever QueryType matched, so a non-empty ExcMessage
                    // overrides the Success set above.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Record_Message_Error";
                        ResultType = Enums.Result.Error; return;
                    }

                    #endregion
                }
                else if (ValueConverter.Str(Hash["DaoInterface"]) == "NHDao")
                {
                    #region * * *   The Get[List] Operation   * * *

                    if (ValueConverter.Str(Hash["QueryType"]) == "TblCostcategory")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblCostcategory cat = new TblCostcategory();
                        try
                        {
                            // session.Load fills the new instance from the row with the
                            // CostCategoryPid key, and a failure is caught and reported as Error.
                            // Evict then detaches the instance, so later edits to the returned
                            // DataSource are not tracked or flushed by this session.
                            session.Load(cat,
                                ValueConverter.Int(Hash["CostCategoryPid"])
                                );
                            DataSource = cat;
                            session.Evict(cat);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "TblCostcenter")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblCostcenter instancedetail = new TblCostcenter();
                        try
                        {
                            // Same load-then-evict steps for a cost centre, keyed by
                            // CostCenterPid.
                            session.Load(instancedetail,
                                ValueConverter.Int(Hash["CostCenterPid"])
                            );
                            DataSource = instancedetail;
                            session.Evict(instancedetail);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["QueryType"]) == "TblCostCenterLatLong")
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblCostCenterLatLong instancedetail = new TblCostCenterLatLong();
                        try
                        {
                            // Same load-then-evict steps for coordinates, keyed by
                            // CostCenterLatLongPid.
                            session.Load(instancedetail,
                                ValueConverter.Int(Hash["CostCenterLatLongPid"])
                            );
                            DataSource = instancedetail;
                            session.Evict(instancedetail);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }

                    #endregion * * *   The Get[List] Operation   * * *                        
                }
            }
        }

        /// <summary>
        /// Categories are deleted through the dao after a dependency check. Cost centres and
        /// coordinates are deleted through the NHibernate session by HQL. Each successful delete
        /// writes an audit entry with empty code and name.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash["DaoInterface"]) == "IDao")
                {
                    #region * * *   The Delete Operation   * * *

                    if (ValueConverter.Str(Hash["QueryType"]) == "CostCategory")
                    {
                        // Setting the required Hashtable Elements...
                        Hash["HashControlInfo"] = Enums.CRUDMode.Delete;

                        // Ensure First B4 Deletion takes place...
                        IDao daoCostCategory = (IDao)ObjectFactory.CreateObject("CostCategory");
                        // With HashControlInfo set to Delete, a true result blocks the delete with
                        // ResultType Alert, and DeleteData is never called.
                        if (daoCostCategory.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = "CostCategory_Mapped_Message_Alert";
                            ExcMessage = "CostCategory_Mapped_Message_Alert";
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        int iResult = 0;

                        iResult = daoCostCategory.DeleteData(Hash, out ExcMessage);
                        // Only a negative count is an error. For example, an iResult of 0 still
                        // reports Record_Message_Delete_Success and writes the audit.
                        if (iResult < 0)
                        {
                            Message = "Record_Message_Error";
                            ResultType = Enums.Result.Error;
                            return;
                        }



                        Message = "Record_Message_Delete_Success";
                        ResultType = Enums.Result.Success;

                        AuditController.WriteAudit(ValueConverter.Str(Hash["CostCategoryPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Cost_Category);

                        // Returning here means the NHDao block below is never reached for this
                        // request.
                        return;
                    }

                    #endregion * * *   The Delete Operation   * * *
                }

                if (ValueConverter.Str(Hash["DaoInterface"]) == "NHDao")
                {
                    #region * * *   The Delete Operation   * * *

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    // The two QueryType tests are separate ifs but compare against different
                    // strings, so at most one delete runs. Both share the transaction variable
                    // declared above.
                    if (ValueConverter.Str(Hash["QueryType"]) == "CostCenter")
                    {
                        try
                        {
                            transaction = session.BeginTransaction();
                            // The key passes through ValueConverter.Int before it joins the HQL.
                            // The query deletes every TblCostcenter row with that key.
                            session.Delete("FROM TblCostcenter WHERE CostcenterPid=" + ValueConverter.Int(Hash["CostCenterPid"]) + "");
                            transaction.Commit();
                            Message = "Record_Message_Delete_Success";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash["CostCenterPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Cost_Center);
                        }
                        catch (Exception exc)
                        {
                            // On failure the transaction is rolled back and ExcMessage keeps the
                            // outer and inner messages. No audit entry is written, because
                            // WriteAudit comes after Commit inside the try.
                            transaction.Rollback();
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                    if (ValueConverter.Str(Hash["QueryType"]) == "CostCenterLatLong")
                    {
                        try
                        {
                            transaction = session.BeginTransaction();
                            // Same steps for coordinates, keyed by CostCenterLatLongPid.
                            session.Delete("FROM TblCostCenterLatLong WHERE CostcenterLatLongPid=" + ValueConverter.Int(Hash["CostCenterLatLongPid"]) + "");
                            transaction.Commit();
                            Message = "Record_Message_Delete_Success";
                            ExcMessage = string.Empty;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(ValueConverter.Str(Hash["CostCenterLatLongPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Cost_Center_LatLong);
                        }
                        catch (Exception exc)
                        {
                            transaction.Rollback();
                            Message = "Record_Message_Error"; ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }

                    #endregion * * *   The Delete Operation   * * *
                }
            }
        }
    }
}
