/*
 * Maintains rating records through two routes. Writes and deletes run when the dictionary's action
 * entry equals SAVE, using the NHibernate session from NHibernateHttpModule.CurrentSession inside
 * a transaction. DoSave builds a TblRating from the dictionary via FillModel and runs a duplicate
 * check through the "Rating.M_Schedular" DAO for Save and Update. It then saves, updates or
 * save-or-updates the entity and commits. Load either asks that DAO for data (action DML) or loads
 * one TblRating by id and detaches it (action SAVE with mode GET). Outcomes are reported through
 * DataSource, ResultType, Message and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Core;
using EasyPay.Model.DAO;
using NHibernate;
using System.Web;

namespace EasyPay.Model
{
    public class M_Rating: ModelBase, IModel
    {
        
        public M_Rating() { }

        void IModel.Save(object value)
        {
            DoSave(value, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object value)
        {
            DoSave(value, Enums.CRUDMode.Save);
        }

        void IModel.Update(object value)
        {
            DoSave(value, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies code, name and details from Hash into a TblRating, plus the primary key in update
        /// mode, and always sets CompanyFid from Users.CompanyID. Any other object type is returned
        /// untouched.
        /// </summary>
        private object FillModel(object value, bool isUpdateMode)
        {
            if (value is TblRating)
            {
                TblRating model = (TblRating)value;

                if (isUpdateMode)
                {
                    model.RatingPid = ValueConverter.Int(Hash[clnRating._RatingPid]);
                }

                model.Ratingcode = ValueConverter.Str(Hash[clnRating._Ratingcode]);
                model.Ratingname = ValueConverter.Str(Hash[clnRating._Ratingname]);
                model.Ratingdetails = ValueConverter.Str(Hash[clnRating._Ratingdetails]);
                model.CompanyFid = Users.CompanyID;
            }
            return (value);
        }

        private void DoSave(object value, Enums.CRUDMode crudMode)
        {
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)value;
                if (ValueConverter.Str(Hash[this._Action]) == this.SAVE)
                {
                    // The CRUDMode chosen by the public entry point is written into the dictionary
                    // under a resolved key before the DAO duplicate check reads the dictionary.
                    Hash[StringTable.ResolveString(143011686)] = crudMode;
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rating.M_Schedular");
                    // FillModel is called with update mode on, so RatingPid is copied from the
                    // dictionary for every mode.
                    TblRating Trialnew = (TblRating)this.FillModel(new TblRating(), true);

                    ISession session = NHibernateHttpModule.CurrentSession;

                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();


                        // Only Save and Update are checked for an existing record; OverWrite skips
                        // the check.
                        if (crudMode == Enums.CRUDMode.Save || crudMode == Enums.CRUDMode.Update)
                        {
                            if (iDao.CheckRecordExist(Hash, out this.ExcMessage))
                            {
                                this.Message = this.RECORD_ALREADY_EXISTS;

                                this.ExcMessage = this.Message;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (crudMode == Enums.CRUDMode.Save)
                        {
                            session.Save(Trialnew);
                        }
                        else if (crudMode == Enums.CRUDMode.Update)
                        {
                            // Update passes the entity together with its RatingPid as the
                            // identifier.
                            session.Update(Trialnew, Trialnew.RatingPid);
                        }

                        if (crudMode == Enums.CRUDMode.OverWrite)
                        {
                            // For OverWrite, SaveOrUpdate decides between insert and update from
                            // the entity's identifier.
                            session.SaveOrUpdate(Trialnew);
                        }

                        transaction.Commit();

                        // Save reports the add message; Update and OverWrite both report the
                        // update message.
                        this.Message = crudMode == Enums.CRUDMode.Save ? this.ALERT_ADD_SUCESS : this.ALERT_UPDATE_SUCCESS;

                        this.ExcMessage = string.Empty;

                        this.ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                        // Any exception from the session or the commit rolls the transaction back.
                        // ExcMessage then holds the exception message followed by
                        // AppManager.NewLine and, when there is one, the inner exception's
                        // message.
                        transaction.Rollback();

                        this.ResultType = Enums.Result.Error;

                        this.Message = StringTable.ResolveString(143279899);

                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ?
                            ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

       
        void IModel.Load(object value)
        {
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                System.Collections.Specialized.HybridDictionary hashTable = (System.Collections.Specialized.HybridDictionary)value;

                this.Hash = hashTable;

                if (ValueConverter.Str(Hash[this._Action]) == this.DML)
                {
                    IDao iDao = (IDao)ObjectFactory.CreateObject("Rating.M_Schedular");

                    // Only one resolved mode string triggers SelectData.
                    if (ValueConverter.Str(Hash[this._CRUDMode]) == StringTable.ResolveString(143969514))
                    {
                        this.DataSource = iDao.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    

                    // This error test sits outside the mode check and reads ExcMessage as it
                    // stands after the branch above.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = this.EXCEPTION_MESSAGE;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }

                }
                else if (ValueConverter.Str(Hash[this._Action]) == this.SAVE && ValueConverter.Str(Hash[this._CRUDMode]) == this.GET)
                {
                    
                    ISession session = NHibernateHttpModule.CurrentSession;

                    TblRating Rating = new TblRating();

                    try
                    {

                        // Load(object, id) fills the given TblRating instance from the row whose
                        // RatingPid comes from the dictionary. Evict then detaches it from the
                        // session, so later changes to the returned object are not tracked or
                        // flushed. Any failure in the load is caught below.
                        session.Load(Rating, ValueConverter.Int(Hash[clnRating._RatingPid]));

                        DataSource = Rating; 
                        session.Evict(Rating);
                        ResultType = Enums.Result.Success;

                    }
                    catch (Exception ex)
                    {
                       Message = this.EXCEPTION_MESSAGE;

                       this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ?
                           ex.InnerException.Message : string.Empty);

                       this.ResultType = Enums.Result.Error;
                        return;
                    }

                }
            }
        }

        void IModel.Delete(object value)
        {
            if (value is System.Collections.Specialized.HybridDictionary)
            {
                HybridDictionary hashTable = (HybridDictionary)value;

                this.Hash = hashTable;

                // Delete acts only when the action entry equals SAVE, not DML as in Load.
                if (ValueConverter.Str(Hash[this._Action]) == this.SAVE)
                {

                    ISession session = NHibernateHttpModule.CurrentSession;

                    ITransaction transaction = null;

                    try
                    {
                        transaction = session.BeginTransaction();

                        // Delete(string) runs the HQL query and deletes every entity it returns.
                        // The id passes through ValueConverter.Int first, so with RatingPid 7 the
                        // query is "from TblRating where RatingPid =7".
                        session.Delete("from TblRating where RatingPid =" + ValueConverter.Int(Hash[clnRating._RatingPid]));
                        transaction.Commit();
                        this.Message = this.ALERT_DELETE_SUCESS;
                        ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        this.Message = this.EXCEPTION_MESSAGE;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ?
                            ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                    


                }


            }
        }
    }
}
