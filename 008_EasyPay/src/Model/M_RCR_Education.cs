/*
 * Handles education records in two ways: writes go through an NHibernate session and transaction,
 * while lists and deletes go through a DAO created by the name "DAO.DAO_RCR_Education". Save,
 * Create and Update call Crud with the OverWrite, Save and Update modes. Crud builds a
 * TblRcrEducation from the request dictionary held in Hash, blocks duplicates in Save and Update
 * modes, then writes and commits. Load returns a DAO list or one record loaded by id and detached
 * from the session, and Delete refuses when the DAO's existence check is true. Results are
 * reported through DataSource, Message, ResultType and ExcMessage.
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
    /// Education model
    /// </summary>
    public class M_RCR_Education : ModelBase, IModel
    {
        #region --- METHODS ---

        public M_RCR_Education() : base()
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
        /// Fills a TblRcrEducation from Hash: the display name from c_Name, the company from the
        /// current user, a master link cleared to null, and the key from c_EncId in insert mode.
        /// Crud always passes true, so Update gets its identifier from c_EncId.
        /// </summary>
        private object ObjectValues(object C, bool InsertMode)
        {
            if (C is TblRcrEducation)
            {
                TblRcrEducation currentEducation =(TblRcrEducation) C;
                if (InsertMode)
                    currentEducation.EducationPid = ValueConverter.Int(Hash[Quanolin.C.c_EncId]);

                currentEducation.Educationdisplayname = ValueConverter.Str(Hash[Quanolin.C.c_Name]);
                currentEducation.CompanyFid = Users.CompanyID;
                currentEducation.MasterEducationFid = null;
            }
            return C;
        }

        /// <summary>
        /// Add or Update an Education
        /// </summary>
        /// <param name="C">Request values</param>
        /// <param name="CurrentCrudMode">Save, update or overwrite</param>
        private void Crud(object C, Enums.CRUDMode CurrentCrudMode)
        {
            if (C is HybridDictionary)
            {
                Hash = (HybridDictionary)C;
                // Writes run only when the operation key equals Quanolin.C.COURSE; any other
                // operation, including CLIENT, leaves the result members untouched.
                if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.COURSE)
                {
                    // Stores the mode in the request dictionary before the duplicate check
                    // receives it.
                    Hash[Quanolin.C.c_CrudMode] = CurrentCrudMode;
                    var dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Education");
                    var currentEducation = (TblRcrEducation)ObjectValues(new TblRcrEducation(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    NHibernate.ITransaction tx = null;
                    try
                    {
                        tx = session.BeginTransaction();

                        if (CurrentCrudMode == Enums.CRUDMode.Save || CurrentCrudMode == Enums.CRUDMode.Update)
                        {
                            // A duplicate returns an Alert before any session write or commit, and
                            // OverWrite skips this check.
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
                            session.Save(currentEducation);
                        }
                        if (CurrentCrudMode == Enums.CRUDMode.Update)
                        {
                            // Update passes the key taken from c_EncId as the identifier of the
                            // record being replaced.
                            session.Update(currentEducation, currentEducation.EducationPid);
                        }
                        if (CurrentCrudMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(currentEducation);
                        }
                      
                        tx.Commit();
                        // Only Save reports the save confirmation; Update and OverWrite report the
                        // update confirmation.
                        Message = CurrentCrudMode == Enums.CRUDMode.Save ? Quanolin.C.SAVE_CONF : Quanolin.C.UPDATE_CONF;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception Ex)
                    {
                        // Failures roll back the transaction and keep the exception text, followed
                        // by the inner exception's text when present, separated by
                        // AppManager.NewLine.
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
                    var dao = (IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Education");
                    // GDIMDTLD, GDIMD and DDL make the same SelectData call; they differ only in
                    // the sub-operation value still held in Hash. The error check after them runs
                    // for any sub-operation.
                    if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation])==Quanolin.C.GDIMDTLD)
                    {                        
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.GDIMD)
                    {                       
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.DDL)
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
                else if (ValueConverter.Str(Hash[Quanolin.C.c_Operation]) == Quanolin.C.COURSE && ValueConverter.Str(Hash[Quanolin.C.c_SubOperation]) == Quanolin.C.GDIMDTL)
                {

                    
                           ISession session = NHibernateHttpModule.CurrentSession;
                    var currentEducation = new TblRcrEducation();
                    try
                    {
                        // Loads the record keyed by c_EncId into the fresh instance and evicts it,
                        // so the returned object is detached and changes made to it are not
                        // flushed by this session.
                        session.Load(currentEducation, ValueConverter.Int(Hash[Quanolin.C.c_EncId]));
                        DataSource = currentEducation;
                        session.Evict(currentEducation);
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
                    var dao = (DAO.IDao)ObjectFactory.CreateObject("DAO.DAO_RCR_Education");

                    // The existence check acts as a guard: when it is true, the delete is refused
                    // with an Alert carrying EDUCATION_MSG, and DeleteData is not called.
                    if (dao.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = Quanolin.C.EDUCATION_MSG;
                        ExcMessage = Quanolin.C.EDUCATION_MSG;
                        ResultType = Enums.Result.Alert;
                        return;
                    }

                    int RecordStatus = 1;
                    RecordStatus = dao.DeleteData(Hash, out ExcMessage);
                    // With the guard passed, a negative status from DeleteData means failure,
                    // while zero or more is reported as a successful delete.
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
