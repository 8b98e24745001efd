/*
 * Stores and reads appraisal events, taking each request as a HybridDictionary held in the
 * inherited Hash field. Save, Create and Update funnel into SaveData, which writes only in
 * "DIRECTDB" mode by copying Hash values onto a fresh TblAppraisalevent inside an NHibernate
 * transaction. Load either passes Hash to the "DAOAPPRAISALEVENT" object in "SERVICE" mode or
 * reads one entity by AppraisalEventPID in "DIRECTDB" mode. Delete removes rows by the same key,
 * and every outcome is reported through DataSource, ResultType, Message and ExcMessage.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
        /// <summary>
        /// Every entry point replaces Hash and writes the inherited result members, so callers read
        /// the outcome from the instance after each call.
        /// </summary>
        public class M_AppraisalEvent : ModelBase, IModel
        {
             #region Constructor

            public M_AppraisalEvent()
            {
            }
            #endregion

             #region IModel Members

             /// <summary>
             /// OverWrite maps to SaveOrUpdate, which NHibernate resolves to an insert or an update
             /// from the identifier; the message reported is UpdateSuccess.
             /// </summary>
             void IModel.Save(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.OverWrite);
             }

             void IModel.Create(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.Save);
             }

             void IModel.Update(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.Update);
             }

             /// <summary>
             /// Returns the same object after filling it; only a TblAppraisalevent is changed. The
             /// only caller passes newRecord as true, so AppraisalEventPID is always copied into
             /// the key.
             /// </summary>
             object AssignValueFormToObject(object h, bool newRecord)
             {
                 if (h is TblAppraisalevent)
                 {
                     TblAppraisalevent entity = (TblAppraisalevent)h;
                     if (newRecord)
                     {
                         entity.AppraisaleventPid = ValueConverter.Int(Hash["AppraisalEventPID"]);
                     }
                     // The company comes from Users.CompanyID and not from the request.
                     entity.CompanyFid = Users.CompanyID;
                     entity.Appraisaleventremarks = ValueConverter.Str(Hash["AEventRemarks"]);
                     
                     // Both period bounds are kept as strings exactly as ValueConverter.Str
                     // returns them, while the event date goes through ValueConverter.Date.
                     entity.Appraisalperiodfrom = ValueConverter.Str(Hash["AEventPeriodFrom"]);
                     entity.Appraisalperiodto = ValueConverter.Str(Hash["AEventPeriodTo"]);
                     entity.Dateofappraisalevent = ValueConverter.Date(Hash["AEventDate"]);
                 }
                 return h;
             }

             /// <summary>
             /// Only MODE "DIRECTDB" writes anything; any other MODE, or input that is not a
             /// HybridDictionary, returns without touching the result members.
             /// </summary>
             void SaveData(object h, Enums.CRUDMode mode)
             {

                 if (h is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)h;
                     if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {

                         // Built before the try block, so an exception while copying values is not
                         // caught here and reaches the caller without a rollback.
                         TblAppraisalevent entity = (TblAppraisalevent)this.AssignValueFormToObject(new TblAppraisalevent(), true);
                         ISession session = NHibernateHttpModule.CurrentSession;
                         ITransaction tx = null;
                         try
                         {
                             // Save inserts, Update targets the row named by AppraisalEventPID,
                             // and OverWrite calls SaveOrUpdate; the commit makes the single
                             // change durable.
                             tx = session.BeginTransaction();
                             if (mode == Enums.CRUDMode.Save)
                                 session.Save(entity);
                             else if (mode == Enums.CRUDMode.Update)
                                 session.Update(entity, entity.AppraisaleventPid);

                             if (mode == Enums.CRUDMode.OverWrite)
                                 session.SaveOrUpdate(entity);

                             tx.Commit();
                             Message = mode == Enums.CRUDMode.Save ? MessageFile.SaveSuccess : MessageFile.UpdateSuccess; ;
                             ExcMessage = string.Empty;
                             ResultType = Enums.Result.Success;
                         }
                         catch (Exception ex)
                         {
                             // On failure the transaction is rolled back, and ExcMessage keeps
                             // both the exception and its inner exception text, joined by
                             // AppManager.NewLine.
                             tx.Rollback();
                             ResultType = Enums.Result.Error;
                             Message = MessageFile.ErrorInSaving;
                             ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                         }
                     }
                 }
             }


             /// <summary>
             /// Load needs PROCESS "DAOAPPRAISALEVENT" in both modes; any other PROCESS leaves
             /// DataSource untouched.
             /// </summary>
             void IModel.Load(object ht)
             {
                 if (ht is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)ht;
                     if (ValueConverter.Str(Hash["MODE"]) == "SERVICE")
                     {
                         // The DAO is created even when PROCESS does not match and is then left
                         // unused.
                         IDao f = (IDao)ObjectFactory.CreateObject("DAOAPPRAISALEVENT");



                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAPPRAISALEVENT")
                         {
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                    

                         // Reached even when PROCESS did not match, in which case it reacts to
                         // whatever ExcMessage an earlier call left behind.
                         if (!ValueConverter.IsEmpty(ExcMessage))
                         {
                             this.Message = MessageFile.ErrorInSaving;
                             this.ResultType = Enums.Result.Error;
                             return;

                         }
                     }
                     else if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {
                         // Reads one event directly through the shared NHibernate session.
                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAPPRAISALEVENT")
                         {
                             ISession session = NHibernateHttpModule.CurrentSession;

                             TblAppraisalevent entity = new TblAppraisalevent();
                             try
                             {

                                 // Fills the new instance from the row keyed by AppraisalEventPID,
                                 // then Evict detaches it so that changes made to DataSource are
                                 // not flushed later.
                                 session.Load(entity, ValueConverter.Int(Hash["AppraisalEventPID"]));
                                 this.DataSource = entity;
                                 session.Evict(entity);

                                 this.ResultType = Enums.Result.Success;
                             }
                             catch (Exception ex)
                             {
                                 this.Message = MessageFile.ErrorInSaving;
                                 this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                                 this.ResultType = Enums.Result.Error;
                             }
                         }
                     }
                    


                 }

             }


            /// <summary>
            /// Delete is only implemented for DIRECTDB mode.
            /// </summary>
            void IModel.Delete(object h)
             {
                 if (h is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)h;
                     if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {
                             ISession session = NHibernateHttpModule.CurrentSession;
                             ITransaction tx = null;
                             try
                             {
                                 tx = session.BeginTransaction();
                                 // The key is converted with ValueConverter.Int and appended to
                                 // the HQL. NHibernate deletes every row the query returns, and
                                 // reports Success even when zero rows match.
                                 session.Delete("FROM TblAppraisalevent WHERE AppraisaleventPid = " + ValueConverter.Int(Hash["AppraisalEventPID"]));
                                 tx.Commit();
                                 Message = MessageFile.DeleteSuccess; ;

                                 ExcMessage = string.Empty;
                                 ResultType = Enums.Result.Success;
                             }
                             catch (Exception ex)
                             {
                                 tx.Rollback();
                                 Message = MessageFile.ErrorInSaving;
                                 ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                                 ResultType = Enums.Result.Error;
                             }
                     }
                 }
             }
             #endregion
    }
}
