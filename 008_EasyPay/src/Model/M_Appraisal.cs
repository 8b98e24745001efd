/*
 * Maps requests about employee appraisals onto storage. Every input is a HybridDictionary, which
 * is kept in the inherited Hash field. The explicit IModel Save, Create and Update entries all go
 * through SaveData, each with a different CRUD mode, while Load and Delete read Hash directly. The
 * MODE key picks the route: "DIRECTDB" builds or reads a TblEmployeeappraisal through the current
 * NHibernate session, and "SERVICE" hands the whole Hash to a DAO from ObjectFactory, chosen by
 * PROCESS. Results come back only through the inherited DataSource, ResultType, Message and
 * ExcMessage members, which callers read after each call.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using NHibernate;
using EasyPayDomain;

namespace EasyPay.Model
{
        /// <summary>
        /// Holds no state of its own. Each call replaces Hash and the result members, so a value
        /// from an earlier call survives only where a branch does not set it.
        /// </summary>
        public class M_Appraisal : ModelBase, IModel
        {
             #region Constructor

            public M_Appraisal()
            {
            }
            #endregion

             #region IModel Members

             /// <summary>
             /// OverWrite lets NHibernate's SaveOrUpdate choose between insert and update from the
             /// entity's identifier. The reported message is still UpdateSuccess.
             /// </summary>
             void IModel.Save(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.OverWrite);
             }

             /// <summary>
             /// Create forces an insert through session.Save and is the only mode that reports
             /// SaveSuccess.
             /// </summary>
             void IModel.Create(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.Save);
             }

             /// <summary>
             /// Update passes the key read from Employeeappraisal_Pid to session.Update, so the
             /// Hash must name an existing row.
             /// </summary>
             void IModel.Update(object h)
             {
                 this.SaveData(h, Enums.CRUDMode.Update);
             }

             /// <summary>
             /// Copies Hash values onto the given entity and returns that same instance; an object
             /// that is not a TblEmployeeappraisal is returned untouched. Every caller passes
             /// newRecord as true, so the primary key is always taken from Employeeappraisal_Pid.
             /// </summary>
             object AssignValueFormToObject(object h, bool newRecord)
             {
                 if (h is TblEmployeeappraisal)
                 {
                     TblEmployeeappraisal entity = (TblEmployeeappraisal)h;
                     if (newRecord)
                     {
                         entity.EmployeeappraisalPid = ValueConverter.Int(Hash["Employeeappraisal_Pid"]);
                     }
                     // The company key comes from Users.CompanyID, so any company value in the
                     // Hash is ignored.
                     entity.CompanyFid = Users.CompanyID;
                     // These writes go through the referenced objects AppraisaleventFid,
                     // EmployeeFid and AppraisalratingFid, so each must already be non-null on the
                     // entity or a NullReferenceException is thrown.
                     entity.AppraisaleventFid.AppraisaleventPid = ValueConverter.Int(Hash["AppraisalEventPID"]);
                     entity.EmployeeFid.EmployeePid = ValueConverter.Int(Hash["EmployeePID"]);
                     // The questionnaire and the appraiser are stored as plain integer keys,
                     // unlike the three references that are set through nested objects.
                     entity.AppraisalquestionnaireFid = ValueConverter.Int(Hash["AppraisalquestionnaireFID"]);
                     entity.AppraisarEmployeeFid = ValueConverter.Int(Hash["AppraisarEmployeeFID"]);
                     entity.AppraisalratingFid.AppraisalratingPid = ValueConverter.Int(Hash["AppraisalratingFID"]);
                  
                 }
                 return h;
             }

             /// <summary>
             /// Dispatches on Hash["MODE"]. Any other input type or MODE value leaves every result
             /// member as it was.
             /// </summary>
             void SaveData(object h, Enums.CRUDMode mode)
             {

                 if (h is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)h;
                     if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {

                         // The entity is built before the try block, so a mapping failure here
                         // skips the rollback and error handling and propagates to the caller.
                         TblEmployeeappraisal entity = (TblEmployeeappraisal)this.AssignValueFormToObject(new TblEmployeeappraisal(),true);
                         ISession session = NHibernateHttpModule.CurrentSession;
                         ITransaction tx = null;
                         try
                         {
                             // Exactly one of the three session calls runs for a given mode, and
                             // it runs inside a single transaction that is committed only if that
                             // call succeeds.
                             tx = session.BeginTransaction();
                             if (mode == Enums.CRUDMode.Save)
                                 session.Save(entity);
                             else if (mode == Enums.CRUDMode.Update)
                                 session.Update(entity, entity.EmployeeappraisalPid);

                             if (mode == Enums.CRUDMode.OverWrite)
                                 session.SaveOrUpdate(entity);

                             tx.Commit();
                             Message = mode == Enums.CRUDMode.Save ? MessageFile.SaveSuccess : MessageFile.UpdateSuccess; ;
                             ExcMessage = string.Empty;
                             ResultType = Enums.Result.Success;
                         }
                         catch (Exception ex)
                         {
                             // ExcMessage joins the outer exception message and, when present, the
                             // inner one, separated by AppManager.NewLine.
                             tx.Rollback();
                             ResultType = Enums.Result.Error;
                             Message = MessageFile.ErrorInSaving;
                             ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                         }
                     }
                     else if (ValueConverter.Str(Hash["MODE"]) == "SERVICE")
                     {
                         // In SERVICE mode the DAO is created before PROCESS is checked. A PROCESS
                         // other than the two below leaves it unused and sets no result.
                         IDao f = (IDao)ObjectFactory.CreateObject("DAOAppraisal");
                         if (ValueConverter.Str(Hash["PROCESS"]) == "SERVICECALL")
                         {
                             // InsertData reports a failure by filling ExcMessage instead of
                             // throwing, so a non-empty ExcMessage turns the preset Success into
                             // Error.
                             this.DataSource = f.InsertData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                             if (!ValueConverter.IsEmpty(ExcMessage))
                             {
                                 this.Message = MessageFile.ErrorInSaving;
                                 this.ResultType = Enums.Result.Error;
                             }

                           // Hash["APPRAISALTYPE"] must hold a HybridDictionary. Its values are
                           // joined with commas in enumeration order: values A and B give "A,B,",
                           // and Trim(',') leaves "A,B". Trim also strips commas at the outer ends
                           // of the first and last values.
                           HybridDictionary id = (HybridDictionary)this.Hash["APPRAISALTYPE"];
                           string rv = string.Empty;
                            foreach (DictionaryEntry var in id)
                            { 
                                rv =string.Concat(rv, var.Value, ",");
                            }
                            rv = rv.Trim(',');
                            this.Hash["STATICAPPRAISALTYPE"] = rv;

                            // MODE is rewritten to "SERVICECALL" after the insert, so passing the
                            // same Hash to SaveData again matches neither MODE branch and does
                            // nothing.
                            this.Hash["MODE"] = "SERVICECALL";
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "SERVICEUPDATECALL")
                         {
                             // The update result goes to DataSource, and ResultType is set to
                             // Success without reading ExcMessage, so any DAO error text is left
                             // for the caller to inspect.
                             this.DataSource = f.UpdateData(this.Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                             // Callers that read MODE afterwards get this message text instead of
                             // the mode they sent.
                             this.Hash["MODE"] = MessageFile.InsertUserAccountSucess;

                         }
                     }
                    
                 }
             }


             /// <summary>
             /// Load fills DataSource. In SERVICE mode, PROCESS "DAOAppraisal" and "DAONFMSDISPLAY"
             /// use the "DAOAppraisal" object, the other four names share
             /// "DAO_LOADAttendanceReport", and each DAO receives the whole Hash, including
             /// PROCESS.
             /// </summary>
             void IModel.Load(object ht)
             {
                 if (ht is HybridDictionary)
                 {
                     this.Hash = (HybridDictionary)ht;
                     if (ValueConverter.Str(Hash["MODE"]) == "SERVICE")
                     {
                         IDao f = null;



                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAppraisal")
                         {
                             f = (IDao)ObjectFactory.CreateObject("DAOAppraisal");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "DEFAULTEMPLOYEEAPPRAISALLOAD")
                         {
                             f = (IDao)ObjectFactory.CreateObject("DAO_LOADAttendanceReport");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "EMPAPPRAISALSELECTION")
                         {

                             f = (IDao)ObjectFactory.CreateObject("DAO_LOADAttendanceReport");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "GETANSQUEST")
                         {

                             f = (IDao)ObjectFactory.CreateObject("DAO_LOADAttendanceReport");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "APPRAISALPROCESS")
                         {
                             f = (IDao)ObjectFactory.CreateObject("DAO_LOADAttendanceReport");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }
                         else if (ValueConverter.Str(Hash["PROCESS"]) == "DAONFMSDISPLAY")
                         {
                             f = (IDao)ObjectFactory.CreateObject("DAOAppraisal");
                             this.DataSource = f.SelectData(Hash, out this.ExcMessage);
                             this.ResultType = Enums.Result.Success;
                         }



                         // This check runs after the chain even when no PROCESS matched. In that
                         // case DataSource and ResultType are unchanged and ExcMessage still holds
                         // whatever an earlier call left.
                         if (!ValueConverter.IsEmpty(ExcMessage))
                         {
                             this.Message = MessageFile.ErrorInSaving;
                             this.ResultType = Enums.Result.Error;
                             return;

                         }
                     }
                     else if (ValueConverter.Str(Hash["MODE"]) == "DIRECTDB")
                     {
                         // Loading in DIRECTDB mode also needs PROCESS "DAOAppraisal"; any other
                         // PROCESS returns with nothing set.
                         if (ValueConverter.Str(Hash["PROCESS"]) == "DAOAppraisal")
                         {
                             ISession session = NHibernateHttpModule.CurrentSession;

                             TblEmployeeappraisal entity = new TblEmployeeappraisal();
                             try
                             {

                                 // session.Load fills the new instance from the row keyed by
                                 // Employeeappraisal_Pid. Evict then detaches it, so later edits
                                 // to DataSource are not tracked or flushed by the shared session.
                                 session.Load(entity, ValueConverter.Int(Hash["Employeeappraisal_Pid"]));
                                 this.DataSource = entity;
                                 session.Evict(entity);

                                 this.ResultType = Enums.Result.Success;
                             }
                             catch (Exception ex)
                             {
                                 // A load failure reports MessageFile.ErrorInSaving, the same
                                 // message used for save errors.
                                 this.Message = MessageFile.ErrorInSaving;
                                 this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                                 this.ResultType = Enums.Result.Error;
                             }
                         }
                     }
                    


                 }

             }


            /// <summary>
            /// Delete acts only in DIRECTDB mode; other modes and non-dictionary input leave the
            /// result members untouched.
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
                                 // The id passes through ValueConverter.Int before it is appended
                                 // to the HQL. NHibernate's Delete(string) loads the matching rows
                                 // and deletes each one. If none match, nothing is removed but
                                 // Success is still reported.
                                 session.Delete("FROM TblEmployeeappraisal WHERE EmployeeappraisalPid = " + ValueConverter.Int(Hash["Employeeappraisal_Pid"]));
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
