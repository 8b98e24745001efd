/*
 * Maintains currency records. Save, Create and Update map hash values onto a new TblCurrency and
 * write it through the current NHibernate session inside a transaction. Load lists currencies
 * through the DAO_Currency object or loads one by PID from the session. Delete removes a record
 * through the DAO after a reference check. Every entry point takes a HybridDictionary, stores it
 * as Hash and reports through DataSource, Message, ExcMessage and ResultType. Writing works only
 * for GeneralService requests, while listing and deleting work only for TablesMaintenanceService.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;

using NHibernate;
using NHibernate.Criterion;

using Conversion;
using EasyPayDomain;
using EasyPay.Core;
using Enums=EasyPay.Enums;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// The model object to insert/update/delete and query data to/from tables
    /// tblCurrency
    /// </summary>
    public class M_Currency : ModelBase, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public M_Currency()
        { }

        #region IModel members
        /// <summary>
        /// Save TblCurrency object.
        /// <param name="c">The TblCurrency object to be saved</param>
        /// </summary>
        void IModel.Save(object c)
        {
            // OverWrite leads to SaveOrUpdate on the session, which lets NHibernate choose between
            // insert and update, and skips the duplicate check.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save TblCurrency object.
        /// <param name="c">The TblCurrency object to be saved</param>
        /// </summary>
        void IModel.Create(object c)
        {
            // Save mode inserts the mapped object and reports SAVING_SUCCESSFUL.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update TblCurrency Information.
        /// <param name="c">The TblCurrency Object to be updated</param>
        /// </summary>
        void IModel.Update(object c)
        {
            // Update mode runs the duplicate check, then updates by CurrencyPid.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Map From Hashtable to TblCurrency
        /// </summary>
        /// <param name="c">Hashtable</param>
        /// <param name="isNewRecord">Object is New or Need to load from DB.</param>
        /// <returns>the TblCurrency object</returns>
        private object ORDAO_MapAttribute(object c, bool isNewRecord)
        {
            // Copies CODE and NAME from the hash, and the current company, onto the object; other
            // types pass through unchanged.
            if (c is TblCurrency)
            {
                TblCurrency oCurrency = (TblCurrency)c;

                // PID is copied only when isNewRecord is true; the save path always passes true,
                // so the key always comes from the hash.
                if (isNewRecord) { oCurrency.CurrencyPid = ValueConverter.Int(this.Hash[CommonDBConst.PID]); }
                oCurrency.Currencycode = ValueConverter.Str(this.Hash[CommonDBConst.CODE]);
                oCurrency.Currencyname = ValueConverter.Str(this.Hash[CommonDBConst.NAME]);
                oCurrency.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        /// <summary>
        /// Save the changes of TblCurrency object.
        /// </summary>
        /// <param name="c">The TblCurrency object to be saved</param>
        /// <param name="e">CRUD mode</param>
        private void ORDAO_SaveOrUpdate(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
  
                //If MODEL_SERVICE is GeneralService
                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.GeneralService)
                {
                    // The CRUD mode is stored in the hash before the hash is handed to
                    // CheckRecordExist.
                    this.Hash[ModelService.CRUDMode] = e;

                    IDao oDAO_Dao = (IDao)ObjectFactory.CreateObject(classNames.DAO_Currency);

                    // The entity is built fresh from the hash, not loaded from the database, so
                    // Update and OverWrite write exactly the mapped values.
                    TblCurrency oTblCurrency = (TblCurrency)this.ORDAO_MapAttribute(new TblCurrency(), true);

                    ISession oSession = NHibernateHttpModule.CurrentSession;
                    ITransaction transaction = null;

                    try
                    {
                        transaction = oSession.BeginTransaction();

                        // Only Save and Update run the duplicate check; a true result returns with
                        // the CM_ERR20 alert before any write.
                        if (e == Enums.CRUDMode.Save || e == Enums.CRUDMode.Update)
                        {
                            if (oDAO_Dao.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = "CM_ERR20";
                                this.ExcMessage = "CM_ERR20";
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }                    
                        }                        

                        if (e == Enums.CRUDMode.Save)
                        {
                            oSession.Save(oTblCurrency);
                        }

                        else if (e == Enums.CRUDMode.Update)
                        {
                            oSession.Update(oTblCurrency, oTblCurrency.CurrencyPid);
                        }

                        if (e == Enums.CRUDMode.OverWrite)
                        {
                            oSession.SaveOrUpdate(oTblCurrency);
                        }

                        // The audit comes after the commit, so it is written only for a committed
                        // change; any mode other than Save reports UPDATED_SUCCESSFULLY.
                        transaction.Commit();
                        this.Message = e == Enums.CRUDMode.Save ? "SAVING_SUCCESSFUL" : "UPDATED_SUCCESSFULLY";
                        this.ExcMessage = String.Empty;
                        this.ResultType = Enums.Result.Success;

                        // The audit stores the key, code and name of the object just written.
                        AuditController.WriteAudit(oTblCurrency.CurrencyPid.ToString(), oTblCurrency.Currencycode, oTblCurrency.Currencyname, null, e, AuditController.AuditTypes.Currency);
                    }

                    catch (Exception exception)
                    {
                        // Any exception from the check, the writes or the commit lands here; it is
                        // reported as SERVER_SIDE_ERROR with the outer and inner exception
                        // messages.
                        transaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = "SERVER_SIDE_ERROR";
                        this.ExcMessage = exception.Message + AppManager.NewLine +( exception.InnerException != null ? exception.InnerException.Message : String.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Select TblCurrency Information.
        /// <param name="c">TblCurrency Key</param>
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                //If MODEL_SERVICE is TablesMaintenanceService or GeneralService
                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    //If Operation is SelectAllRecord
                    IDao oDAO_Currency = (IDao)ObjectFactory.CreateObject(classNames.DAO_Currency);

                    // Only SelectAllRecord is handled for this service; other operations fall
                    // through to the error check with whatever ExcMessage holds.
                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationSelectAllRecord)
                    {
                        this.DataSource = oDAO_Currency.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "OP_UNSUCCESSFULY";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.GeneralService)
                {
                    // Loads the record by PID and detaches it, so the returned object can be
                    // edited without the session tracking it.
                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationLoadForUpdateData)
                    {
                        ISession oSession = NHibernateHttpModule.CurrentSession;
                        TblCurrency oTblCurrency = new TblCurrency();

                        try
                        {
                            oSession.Load(oTblCurrency, ValueConverter.Int(this.Hash[CommonDBConst.PID]));

                            this.DataSource = oTblCurrency;

                            oSession.Evict(oTblCurrency);
                            this.ResultType = Enums.Result.Success;
                        }

                        catch (Exception exception)
                        {
                            this.Message = "OP_UNSUCCESSFULY";
                            // The error text joins the exception message and, if there is one, the
                            // inner message, separated by AppManager.NewLine.
                            this.ExcMessage = exception.Message + AppManager.NewLine + (exception.InnerException != null ? exception.InnerException.Message : String.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete TblCurrency Information.
        /// <param name="c">TblCurrency Key</param>
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    // The Delete mode is put into the hash before CheckRecordExist, the same DAO
                    // call the save path uses for its duplicate check.
                    this.Hash[ModelService.CRUDMode] = Enums.CRUDMode.Delete;

                    IDao oDAO_Currency = (IDao)ObjectFactory.CreateObject(classNames.DAO_Currency);
                    // A true result blocks the delete with the Constraint alert and writes no
                    // audit.
                    if (oDAO_Currency.CheckRecordExist(this.Hash, out this.ExcMessage))
                    {
                        this.Message = Message_Constants.Constraint;
                        this.ExcMessage = Message_Constants.Constraint;
                        this.ResultType = Enums.Result.Alert;
                        return;
                    }

                    int intReturnValue = 0;

                    // DeleteData's return value decides the outcome: a negative value is an error,
                    // and zero or more counts as deleted, whatever ExcMessage holds.
                    intReturnValue = oDAO_Currency.DeleteData(this.Hash, out this.ExcMessage);

                    if (intReturnValue < 0)
                    {
                        this.Message = "OP_UNSUCCESSFULY";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                    this.Message = Message_Constants.Deleted;
                    this.ResultType = Enums.Result.Success;

                    // The delete audit is keyed by the PID from the hash, with empty code and
                    // name.
                    AuditController.WriteAudit(ValueConverter.Str(this.Hash[CommonDBConst.PID]), String.Empty, String.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Currency);
                }
            }
        }

        #endregion
    }
}
