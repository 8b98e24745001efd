/*
 * Persists and reads unit records through the IModel interface. Save, Create and Update all route
 * into Save_Units, passing OverWrite, Save or Update mode. That method copies the request
 * dictionary into the inherited Hash, builds a TblUnit from it through DynamicSetValue, and writes
 * it in one NHibernate transaction. Load and Delete branch on the ACTION and SELECTTYPE entries of
 * the same dictionary and hand the Hash to DAOs created by name through ObjectFactory. No method
 * returns a value; results come back through the inherited Message, ExcMessage, ResultType and
 * DataSource members.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Units : ModelBase, IModel
    {
        #region constructor
        /// <summary>
        /// defalt constructor 
        /// </summary>
        public M_Units()
        {
        }
        #endregion
        #region implemantation of IModel
        /// <summary>
        /// OverWrite mode ends in SaveOrUpdate, so NHibernate chooses insert or update from the
        /// entity's key, and no existence check runs in this mode.
        /// </summary>
        void IModel.Save(object c)
        {
            Save_Units(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save_Units(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save_Units(c, Enums.CRUDMode.Update);
        }
        #endregion
        #region helper
        /// <summary>
        /// Copies request fields from the shared Hash onto a TblUnit and returns the same instance;
        /// any other type comes back unchanged. The flag b decides whether the key is taken from
        /// PID2; the only caller passes true.
        /// </summary>
        private object DynamicSetValue(object c, bool b)
        {

            if (c is TblUnit)
            {
                TblUnit sourceObject;
                sourceObject = (TblUnit)c;

                if (b)
                {
                    sourceObject.UnitPid = ValueConverter.Int(Hash[Constants.PID2]);
                }
                sourceObject.UnitCode = ValueConverter.Str(Hash[Constants.CODE]);
                sourceObject.Unitname = ValueConverter.Str(Hash[Constants.NAME]);
                // Company comes from the current user rather than from the request, so every unit
                // built here carries the logged-in user's company.
                sourceObject.CompanyFid = Users.CompanyID;
                sourceObject.UnitAdminEmployeeFid = ValueConverter.Int(Hash[Constants.SUPERIOR]);
            }
            return c;
        }
        /// <summary>
        /// Add method
        /// </summary>
        /// <param name="p">Object as input parameter</param>
        private void Save_Units(Object p, Enums.CRUDMode isNew)
        {
            // Input that is not a HybridDictionary, or whose action is not ADD, leaves every
            // result member as it was.
            if (p is HybridDictionary)
            {
                Hash = (HybridDictionary)p;
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD)
                {
                    //To check if record exist or not
                    Hash[Constants.MODE] = isNew;
                    // The mode stored in Hash just above travels with the whole dictionary into
                    // the DAO's existence check.
                    DAO.IDao IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUnits");

                    TblUnit Units = (TblUnit)DynamicSetValue(new TblUnit(), true);
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    ITransaction ts = null;
                    try
                    {
                        ts = ss.BeginTransaction();

                        // Create and Update run the existence check but OverWrite skips it. A
                        // clash returns an Alert before anything is written.
                        if (isNew == Enums.CRUDMode.Save || isNew==Enums.CRUDMode.Update)
                        {
                            if (IdaoObj.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = StringTable.ResolveString(145887663);
                                ExcMessage = StringTable.ResolveString(145887663);
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (isNew == Enums.CRUDMode.Save)
                        {
                            ss.Save(Units);
                        }
                        else if (isNew == Enums.CRUDMode.Update)
                        {
                            ss.Update(Units, Units.UnitPid);
                        }
                        if (isNew == Enums.CRUDMode.OverWrite)
                        {
                            ss.SaveOrUpdate(Units);
                        }

                        ts.Commit();
                        // Example: Create (Save mode) gives SUCCESS_LOAD_SAVE, while Update and
                        // OverWrite both give SUCCESS_LOAD_UPDATE.
                        Message = isNew == Enums.CRUDMode.Save ? Constants.SUCCESS_LOAD_SAVE : Constants.SUCCESS_LOAD_UPDATE;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only after a successful commit and uses the
                        // unit's key, code and name.
                        AuditController.WriteAudit(Units.UnitPid.ToString(), Units.UnitCode, Units.Unitname, null, isNew, AuditController.AuditTypes.Unit);

                    }
                    catch (Exception ex)
                    {
                        ts.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERROR_LOAD_GENERIC;
                        // The error text is the exception message plus, on a new line, the inner
                        // exception's message when there is one.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                
            }
        }
        #endregion
        #region Load
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // EDIT serves lookups. MASTER goes to DaoUnits and LIST goes to the dynamic query
                // builder, and both receive the whole Hash.
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    DAO.IDao IdaoObj = null;
                    if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.MASTER)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUnits");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        
                       
                    }
                    else if (ValueConverter.Str(Hash[Constants.SELECTTYPE]) == Constants.LIST)
                    {
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DynamicBuilder");
                        DataSource = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage from either DAO overrides the Success just set and
                    // turns the result into an Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ADD
                        && ValueConverter.Str(Hash[Constants.SELECTTYPE]) == StringTable.ResolveString(146415958))
                {
                    ISession ss = NHibernateHttpModule.CurrentSession;
                    TblUnit Unit = new TblUnit();
                    try
                    {
                        // Fills the new instance with the row keyed by PID2, then evicts it so
                        // that later changes to DataSource are not tracked or flushed by the
                        // session.
                        ss.Load(Unit, ValueConverter.Int(Hash[Constants.PID2]));
                        DataSource = Unit;

                        ss.Evict(Unit);

                        ResultType = Enums.Result.Success;
                        DAO.IDao IdaoObj = null;
                        IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUnits");
                        // The DaoUnits result goes back into the caller's dictionary under
                        // DATASET. The caller therefore receives two results: the entity in
                        // DataSource and this data in Hash.
                        Hash[Constants.DATASET] = IdaoObj.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        
                    }
                    catch (Exception ex)
                    {
                        Message = Constants.ERROR_MASTER_GENERIC;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        #endregion
        #region Delete
        /// <summary>
        /// Deletes records from database&nbsp;
        /// </summary>
        /// <param name="c">Object as input parameter</param>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.EDIT)
                {
                    // Delete mode is written into Hash so that CheckRecordExist receives it. A
                    // true result means the unit is in use, and the delete stops with an Alert.
                    Hash[Constants.MODE] = Enums.CRUDMode.Delete;
                    DAO.IDao IdaoObj = (DAO.IDao)ObjectFactory.CreateObject("DAO.DaoUnits");
                    if (IdaoObj.CheckRecordExist(Hash,out ExcMessage))
                    {
                        Message = Constants.ERROR_RECORD_INUSE;
                        ExcMessage = Constants.ERROR_RECORD_INUSE;
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int IsDeleted = 0;

                    IsDeleted = IdaoObj.DeleteData(Hash, out ExcMessage);
                    // Only a negative count is treated as failure; zero or more rows reports
                    // success and writes an audit entry keyed by the raw PID2 value.
                    if (IsDeleted < 0)
                    {

                        Message = Constants.ERROR_MASTER_GENERIC;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    Message = Constants.SUCCESS_MASTER_GENERIC;
                    ResultType = Enums.Result.Success;
                    AuditController.WriteAudit(ValueConverter.Str(Hash[Constants.PID2]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Unit);



                }


            }
        }
        #endregion

    }
}
