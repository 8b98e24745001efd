/*
 * Persists and reads appraisal questionnaires, each with a name, a description and a type string,
 * driven by a HybridDictionary request stored in Hash. The three IModel write entries map to
 * OverWrite, Save and Update modes of SaveData, which fills a new TblAppraisalquestionnaire from
 * Hash and writes it through one NHibernate transaction when MODE is "DIRECTDB". Load and direct
 * reads both need PROCESS "DAOAPPRAISALQUESTIONAIRE", and delete and load use the
 * AppQuesttionnaire_Pid key. Callers read the outcome from DataSource, ResultType, Message and
 * ExcMessage.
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
        /// The request dictionary and the results live in ModelBase members that every call
        /// overwrites.
        /// </summary>
        public class M_AppraisalQuestionnaire : ModelBase, IModel
        {
             #region Constructor

            public M_AppraisalQuestionnaire()
            {
            }
            #endregion

             #region IModel Members

             /// <summary>
             /// Save, Create and Update differ only in the mode they pass: OverWrite uses
             /// SaveOrUpdate, Save inserts, and Update updates the row named by
             /// AppQuesttionnaire_Pid.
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
             /// Returns the given object after copying Hash values onto it when it is a
             /// TblAppraisalquestionnaire. Because newRecord is always true at the call site, the
             /// key always comes from AppQuesttionnaire_Pid.
             /// </summary>
             object AssignValueFormToObject(object h, bool newRecord)
             {
                 if (h is TblAppraisalquestionnaire)
                 {
                     TblAppraisalquestionnaire entity = (TblAppraisalquestionnaire)h;
                     if (newRecord)
                     {
                         entity.AppraisalquestionnairePid = ValueConverter.Int(Hash["AppQuesttionnaire_Pid"]);
                     }
                     entity.CompanyFid = Users.CompanyID;
                     entity.Appraisalquestionnairename = ValueConverter.Str(Hash["APPQUESTIONNAIRENAME"]);
                     entity.Appraisalquestionnairedescription = ValueConverter.Str(Hash["APPQUESTIONNAIREDESC"]);
                     // The appraisal type is stored as the single string that ValueConverter.Str
                     // makes of the APPRAISALTYPE value.
                     entity.Appraisaltype = ValueConverter.Str(Hash["APPRAISALTYPE"]);
                 }
                 return h;
             }

             /// <summary>
             /// Any MODE other than "DIRECTDB", or any non-dictionary input, returns without
             /// setting a result.
             /// </summary>
             void SaveData(object h, Enums.CRUDMode mode)
             {

                 if (h is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)h;
                     if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {

                         // The entity is filled before the try block, so a conversion error
                         // escapes to the caller without being reported through ResultType.
                         TblAppraisalquestionnaire entity = (TblAppraisalquestionnaire)this.AssignValueFormToObject(new TblAppraisalquestionnaire(), true);
                         ISession session = NHibernateHttpModule.CurrentSession;
                         ITransaction tx = null;
                         try
                         {
                             tx = session.BeginTransaction();
                             if (mode == Enums.CRUDMode.Save)
                                 session.Save(entity);
                             else if (mode == Enums.CRUDMode.Update)
                                 session.Update(entity, entity.AppraisalquestionnairePid);

                             if (mode == Enums.CRUDMode.OverWrite)
                                 session.SaveOrUpdate(entity);

                             tx.Commit();
                             // Create reports SaveSuccess, while both Update and OverWrite report
                             // UpdateSuccess.
                             Message = mode == Enums.CRUDMode.Save ? MessageFile.SaveSuccess : MessageFile.UpdateSuccess; ;
                             ExcMessage = string.Empty;
                             ResultType = Enums.Result.Success;
                         }
                         catch (Exception ex)
                         {
                             tx.Rollback();
                             ResultType = Enums.Result.Error;
                             Message = MessageFile.ErrorInSaving;
                             ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                         }
                     }
                    
                 }
             }


             /// <summary>
             /// Fills DataSource either from the "DAOAPPRAISALQUESTIONAIRE" DAO in SERVICE mode or
             /// from one entity in DIRECTDB mode.
             /// </summary>
             void IModel.Load(object ht)
             {
                 if (ht is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)ht;
                     if (ValueConverter.Str(Hash["MODE"]) == "SERVICE")
                     {
                         IDao f = null;
                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAPPRAISALQUESTIONAIRE")
                         {
                         
                             f = (IDao)ObjectFactory.CreateObject("DAOAPPRAISALQUESTIONAIRE");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         

                         // Evaluated after the PROCESS test even when it failed; ExcMessage may
                         // then still hold text from an earlier call, which would set an Error
                         // result.
                         if (!ValueConverter.IsEmpty(ExcMessage))
                         {
                             this.Message = MessageFile.ErrorInSaving;
                             this.ResultType = Enums.Result.Error;
                             return;

                         }
                     }
                     else if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {
                         // Direct reads use the shared NHibernate session of the current request.
                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAPPRAISALQUESTIONAIRE")
                         {
                             ISession session = NHibernateHttpModule.CurrentSession;

                             TblAppraisalquestionnaire entity = new TblAppraisalquestionnaire();
                             try
                             {

                                 // Loads the row keyed by AppQuesttionnaire_Pid into the new
                                 // instance, then Evict detaches it, so changes to DataSource are
                                 // not flushed with the session.
                                 session.Load(entity, ValueConverter.Int(Hash["AppQuesttionnaire_Pid"]));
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
            /// Deletion is only performed when MODE is "DIRECTDB".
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
                                 // The HQL text is built by appending the integer from
                                 // ValueConverter.Int. NHibernate deletes each returned entity,
                                 // and the result is DeleteSuccess even if no row matched.
                                 session.Delete("FROM TblAppraisalquestionnaire WHERE AppraisalquestionnairePid = " + ValueConverter.Int(Hash["AppQuesttionnaire_Pid"]));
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
