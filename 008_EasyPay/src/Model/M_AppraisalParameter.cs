/*
 * Handles appraisal parameters, each carrying a name, description, weightage and designation key,
 * using a HybridDictionary request kept in Hash. Create, Update and Save all call SaveData with a
 * different CRUD mode; it maps Hash onto a new TblAppraisalparameter and writes it through one
 * NHibernate transaction when MODE is "DIRECTDB". Load uses one of two DAO objects in "SERVICE"
 * mode, chosen by PROCESS, or loads a single entity when both MODE and PROCESS are "DIRECTDB".
 * Delete removes rows by APPRAISALPARAMETERPID. Outcomes are left in the inherited DataSource,
 * ResultType, Message and ExcMessage members.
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
        /// Keeps no fields of its own; every call overwrites the shared Hash and whichever result
        /// members its branch sets.
        /// </summary>
        public class M_AppraisalParameter : ModelBase, IModel
        {
             #region Constructor

            public M_AppraisalParameter()
            {
            }
            #endregion

             #region IModel Members

             /// <summary>
             /// OverWrite ends in SaveOrUpdate, letting NHibernate pick insert or update from the
             /// identifier, and reports UpdateSuccess like Update does.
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
             /// Copies request values onto a TblAppraisalparameter and returns the same instance;
             /// other objects pass through unchanged. Every caller passes newRecord as true, so the
             /// key is always read from APPRAISALPARAMETERPID.
             /// </summary>
             object AssignValueFormToObject(object h, bool newRecord)
             {
                 if (h is TblAppraisalparameter)
                 {
                     TblAppraisalparameter entity = (TblAppraisalparameter)h;
                     if (newRecord)
                     {
                         // In Update mode this is the id handed to session.Update, so it must
                         // identify an existing row.
                         entity.AppraisalparameterPid = ValueConverter.Int(Hash["APPRAISALPARAMETERPID"]);
                     }
                     entity.Parameter = ValueConverter.Str(Hash["APPPARAMETER"]);
                     entity.Parameterdescription = ValueConverter.Str(Hash["APPPARAMETERDESC"]);
                     // The weightage is parsed as a double through ValueConverter.Dbl.
                     entity.Paramterweightage = ValueConverter.Dbl(Hash["APPPARAMWEIGHTAGE"]);
                     // The designation is read from the DESIGNATIONCODE key, while the company
                     // comes from Users.CompanyID rather than from the request.
                     entity.DesignationFid = ValueConverter.Int(Hash["DESIGNATIONCODE"]);
                     entity.CompanyFid = Users.CompanyID;
                     
                 }
                 return h;
             }

             /// <summary>
             /// Writes happen only when MODE is "DIRECTDB"; for any other MODE this method changes
             /// nothing but Hash.
             /// </summary>
             void SaveData(object h, Enums.CRUDMode mode)
             {

                 if (h is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)h;
                     if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {

                         // Mapping runs outside the try block, so an exception from a conversion
                         // propagates to the caller instead of being turned into an Error result.
                         TblAppraisalparameter entity = (TblAppraisalparameter)this.AssignValueFormToObject(new TblAppraisalparameter(), true);
                         ISession session = NHibernateHttpModule.CurrentSession;
                         ITransaction tx = null;
                         try
                         {
                             // One of Save, Update or SaveOrUpdate runs according to mode, and the
                             // commit follows only if that call did not throw.
                             tx = session.BeginTransaction();
                             if (mode == Enums.CRUDMode.Save)
                                 session.Save(entity);
                             else if (mode == Enums.CRUDMode.Update)
                                 session.Update(entity, entity.AppraisalparameterPid);

                             if (mode == Enums.CRUDMode.OverWrite)
                                 session.SaveOrUpdate(entity);

                             tx.Commit();
                             Message = mode == Enums.CRUDMode.Save ? MessageFile.SaveSuccess : MessageFile.UpdateSuccess; ;
                             ExcMessage = string.Empty;
                             ResultType = Enums.Result.Success;
                         }
                         catch (Exception ex)
                         {
                             // Rollback undoes the failed write, and ExcMessage records the outer
                             // and inner exception messages on separate lines.
                             tx.Rollback();
                             ResultType = Enums.Result.Error;
                             Message = MessageFile.ErrorInSaving;
                             ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                         }
                     }
                    
                 }
             }


             /// <summary>
             /// In SERVICE mode PROCESS picks the DAO: "EMPDESIGNATION" uses "DAO_Appparameter" and
             /// "REPAPPRAISALDAO" uses "DAO_LOADAttendanceReport". Either DAO receives the whole
             /// Hash.
             /// </summary>
             void IModel.Load(object ht)
             {
                 if (ht is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)ht;
                     if (ValueConverter.Str(Hash["MODE"]) == "SERVICE")
                     {
                         IDao f = null;
                         if (ValueConverter.Str(Hash["PROCESS"]) == "EMPDESIGNATION")
                         {
                         
                             f = (IDao)ObjectFactory.CreateObject("DAO_Appparameter");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "REPAPPRAISALDAO")
                         {

                             f = (IDao)ObjectFactory.CreateObject("DAO_LOADAttendanceReport");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                    

                         // Runs after either branch and also when neither matched; then the check
                         // sees any ExcMessage left over from an earlier call.
                         if (!ValueConverter.IsEmpty(ExcMessage))
                         {
                             this.Message = MessageFile.ErrorInSaving;
                             this.ResultType = Enums.Result.Error;
                             return;

                         }
                     }
                     else if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {
                         // Unlike the other models, direct loading requires PROCESS itself to be
                         // "DIRECTDB" as well as MODE.
                         if (ValueConverter.Str(Hash["PROCESS"]) == "DIRECTDB")
                         {
                             ISession session = NHibernateHttpModule.CurrentSession;

                             TblAppraisalparameter entity = new TblAppraisalparameter();
                             try
                             {

                                 // Fills the new instance from the row keyed by
                                 // APPRAISALPARAMETERPID, then Evict detaches it so later edits to
                                 // DataSource are not written back by the session.
                                 session.Load(entity, ValueConverter.Int(Hash["APPRAISALPARAMETERPID"]));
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
            /// Only MODE "DIRECTDB" deletes; any other request leaves the result members as they
            /// were.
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
                                 // The key goes through ValueConverter.Int before it is
                                 // concatenated into the HQL. NHibernate loads and deletes every
                                 // matching row, and an id that matches nothing still ends in
                                 // DeleteSuccess.
                                 session.Delete("FROM TblAppraisalparameter WHERE AppraisalparameterPid = " + ValueConverter.Int(Hash["APPRAISALPARAMETERPID"]));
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
