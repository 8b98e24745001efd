/*
 * Handles course requests in two ways: writes go through an NHibernate session and transaction,
 * while lists and deletes go through a DAO created by name with ObjectFactory. Save, Create and
 * Update call Crud with the OverWrite, Save and Update modes. Crud builds a TblRcrCourse from the
 * request dictionary held in Hash, checks for a duplicate in Save and Update modes, then writes
 * and commits. Load returns either a DAO list or one course loaded by id and detached from the
 * session, and all outcomes are reported through DataSource, Message, ResultType and ExcMessage.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPayDomain;
using NHibernate;

namespace EasyPay.Model
{
    /// <summary>
    /// Course model
    /// </summary>
    public class M_RCR_Course : ModelBase, IModel
    {
        #region --- METHODS ---

        public M_RCR_Course() : base()
        {
            
        }

        void IModel.Save(object C)
        {
            Crud(C, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object C)
        {
            Crud(C, Enums.CRUDMode.Save);
        }

        void IModel.Update(object C)
        {
            Crud(C, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblRcrCourse from Hash: the name from c_Name, the company from the current user,
        /// and the key from c_CrseName in insert mode. Crud always passes true, so the key is
        /// always taken from the request, which the Update branch then uses as the identifier.
        /// </summary>
        private object ObjectValues(object C, bool InsertMode)
        {
            if (C is TblRcrCourse)
            {
                TblRcrCourse currentCourse =(TblRcrCourse) C;
                if (InsertMode)
                    currentCourse.CoursePid = ValueConverter.Int(Hash[Quanolin.C.c_CrseName]);
                currentCourse.Coursename = ValueConverter.Str(Hash[Quanolin.C.c_Name]);
                currentCourse.CompanyFid = Users.CompanyID;
               
            }
            return C;
        }

        /// <summary>
        /// Add or Update a Course
        /// </summary>
        /// <param name="C">Request values</param>
        /// <param name="CurrentCrudMode">Save, update or overwrite</param>
        private void Crud(object C, Enums.CRUDMode CurrentCrudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.COURSE)
                {
                    // The mode is written into the request dictionary before the DAO sees it, so
                    // the duplicate check receives the mode alongside the request values.
                    Hash[Quanolin.C.c_CrudMode] = CurrentCrudMode;
                    var dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Course");
                    var currentCourse = (TblRcrCourse)ObjectValues(new TblRcrCourse(), true);
                    // The session comes from the HTTP module rather than being opened here, so
                    // this method begins and ends a transaction on it but does not close it.
                    ISession session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();

                        if (CurrentCrudMode == Enums.CRUDMode.Save || CurrentCrudMode == Enums.CRUDMode.Update)
                        {
                            // A duplicate ends the call with an Alert before any write or commit.
                            // OverWrite skips this check and goes straight to SaveOrUpdate.
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = Quanolin.C.ALREADY_EXISTS;
                                ExcMessage = Quanolin.C.ALREADY_EXISTS;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }

                        if (CurrentCrudMode == Enums.CRUDMode.Save)
                        {
                            session.Save(currentCourse);
                        }
                        if (CurrentCrudMode == Enums.CRUDMode.Update)
                        {
                            session.Update(currentCourse, currentCourse.CoursePid);
                        }
                        if (CurrentCrudMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(currentCourse);
                        }                      

                        tx.Commit();
                        // Only Save reports the save confirmation; Update and OverWrite both
                        // report the update confirmation.
                        Message = CurrentCrudMode == Enums.CRUDMode.Save ? Quanolin.C.SAVE_CONF : Quanolin.C.UPDATE_CONF;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception Ex)
                    {
                        // Any exception from the duplicate check, the write or the commit rolls
                        // back and keeps the exception text, plus the inner exception's text when
                        // there is one, joined by AppManager.NewLine.
                        tx.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Quanolin.C.ERROR;
                        ExcMessage = Ex.Message + AppManager.NewLine + (Ex.InnerException != null ? Ex.InnerException.Message : string.Empty);
                    }

                }


            }         

        }

        void IModel.Load(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    var dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Course");                 
                    // With the CLIENT operation, only the GETMANY sub-operation selects anything,
                    // while the error check below still runs for any sub-operation.
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.GETMANY)
                    {                        
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.COURSE && ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.GETONE)
                {                    
                    
                               ISession session = NHibernateHttpModule.CurrentSession;
                    var currentCourse = new TblRcrCourse();
                    try
                    {
                        // Loads the course whose key is in c_CrseName into the new instance, then
                        // evicts it so the session stops tracking it and later changes to the
                        // returned object are not flushed.
                        session.Load(currentCourse, ValueConverter.Int(Hash[Quanolin.C.c_CrseName]));
                        DataSource = currentCourse;
                        session.Evict(currentCourse);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception Ex)
                    {

                        Message = Quanolin.C.ERROR;
                        ExcMessage = Ex.Message + AppManager.NewLine + (Ex.InnerException != null ? Ex.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }

                }
            }

        }

        void IModel.Delete(object C)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.CLIENT)
                {
                    Hash[Quanolin.C.c_CrudMode] = Enums.CRUDMode.Delete;
                    var dao = (DAO.IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Course");

                    int RecordStatus = 1;
                    // A negative status from DeleteData is treated as failure, while zero or more
                    // counts as a successful delete.
                    RecordStatus = dao.DeleteData(Hash, out ExcMessage);
                    if (RecordStatus < 0)
                    {
                        Message = Quanolin.C.ERROR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    else
                    {
                        Message = Quanolin.C.DELETE_CONF;
                        ResultType = Enums.Result.Success;
                    }

                }
            }


        }

        #endregion        
    }
}
