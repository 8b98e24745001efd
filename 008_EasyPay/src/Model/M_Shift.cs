/*
 * Handles create, update, overwrite, load and delete for shift records, taking every input from a
 * HybridDictionary. Save, Create and Update all go through actionSave with a different CRUD mode.
 * actionSave builds a TblShift from the dictionary through BusinessProcessObject and writes it in
 * an NHibernate transaction on the current request session. Load either fills DataSource from the
 * shift DAO for list views or loads one TblShift by id, and Delete removes a shift through an HQL
 * query. Each entry point stores the dictionary in Hash and reports its outcome through Message,
 * ExcMessage and ResultType.
 */
using System;
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
   public class M_Shift : ModelBase, IModel
    {
        public M_Shift()
        {
        }

        /// <summary>
        /// Save maps to OverWrite mode, Create to Save mode and Update to Update mode, and all
        /// three share actionSave.
        /// </summary>
        void IModel.Save(object c)
        {
            actionSave(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            actionSave(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            actionSave(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies the shift code and name from Hash onto the given TblShift and stamps it with the
        /// current user's company; any other object type passes through unchanged. The primary key
        /// is copied only when IsUpdate is true, so a Create does not take ShiftPid from Hash.
        /// </summary>
        private object BusinessProcessObject(object c, bool IsUpdate)
        {
            if (c is TblShift)
            {
                TblShift rc = (TblShift)c;
                if (IsUpdate)
                {
                    rc.ShiftPid = ValueConverter.Int(Hash[AppConstant.ShiftPid]);
                }
                rc.Shiftcode = ValueConverter.Str(Hash[AppConstant.Shiftcode]);
                rc.Shiftname = ValueConverter.Str(Hash[AppConstant.Shiftname]);

                rc.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        /// <summary>
        /// Acts only when c is a HybridDictionary whose module name is the shift module; otherwise
        /// no result field is touched. The mode picks the session call: Save inserts, Update
        /// updates under ShiftPid, and OverWrite lets SaveOrUpdate decide from the identifier.
        /// </summary>
        private void actionSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Shift)
                {
                    // The mode is written into Hash before the DAO is used, because
                    // CheckRecordExist receives the whole dictionary.
                    Hash[AppConstant.CRUDMode] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftDao);
                    // Only Save mode builds the entity without ShiftPid; Update and OverWrite both
                    // pass true and copy the id from Hash.
                    TblShift shift = (TblShift)BusinessProcessObject(new TblShift(),Enums.CRUDMode.Save == mode ? false : true);

                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tr = null;

                    try
                    {
                        tr = session.BeginTransaction();
                        // The duplicate check covers Save and Update but not OverWrite. On a match
                        // the method returns from inside the try with an Alert result, before any
                        // write or commit.
                        if (Enums.CRUDMode.Save == mode || Enums.CRUDMode.Update == mode)
                        {
                            if (dao.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = AppConstant.RECORD_IS_EXIST;
                                ExcMessage = AppConstant.RECORD_IS_EXIST;
                                ResultType = Enums.Result.Alert;
                                return;
                            }
                        }
                        if (Enums.CRUDMode.Save == mode)
                        {
                            session.Save(shift);
                        }
                        else if ( Enums.CRUDMode.Update == mode)
                        {
                            session.Update(shift, shift.ShiftPid);
                        }

                        if (Enums.CRUDMode.OverWrite == mode)
                        {
                            session.SaveOrUpdate(shift);
                        }
                        tr.Commit();
                        // Any mode other than Save reports update success, so OverWrite also shows
                        // the update message.
                        Message = Enums.CRUDMode.Save == mode ? AppConstant.SAVE_SUCCESSFULLY : AppConstant.UPDATE_SUCCESSFULLY;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit entry is written only after a successful commit and uses the
                        // id the entity holds at that point.
                        AuditController.WriteAudit(shift.ShiftPid.ToString(),
                                                shift.Shiftcode, shift.Shiftname, null,
                                                mode,AuditController.AuditTypes.Shift);
                    }
                    catch (Exception exc)
                    {
                        // The rollback applies to the transaction begun above. The error text
                        // joins the exception message and, when there is one, the inner
                        // exception's message on a new line.
                        tr.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                // There are two request shapes: the view module asks the DAO for list data, while
                // the shift module loads one entity by ShiftPid.
                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.IShiftDao); 
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.SELECT_DATA)
                    {
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // A non-empty ExcMessage from SelectData's out parameter replaces the Success
                    // set above with an Error result.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Shift)
                {
                    // Only LOAD_OBJECT loads a single shift; any other method name in the shift
                    // module leaves the result fields as they were.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.LOAD_OBJECT)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblShift shift = new TblShift();
                        try
                        {
                            // Load fills the new instance with the row for the given id. Evict
                            // then detaches it, so later changes to DataSource are not tracked or
                            // flushed by the shared session.
                            session.Load(shift,ValueConverter.Int(Hash[AppConstant.ShiftPid]));
                            this.DataSource = shift;
                            session.Evict(shift);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception exc)
                        {
                            this.Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                            this.ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// Acts only for the shift module. The delete and the commit share one transaction, and the
        /// audit entry follows the commit.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Shift)
                {
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tr = null;
                    try
                    {
                        tr = session.BeginTransaction();
                        // Delete with a string argument runs it as an HQL query and removes the
                        // matching objects. The id goes through ValueConverter.Int first, so only
                        // an integer is appended: a ShiftPid of "12" produces HQL_SHIFT followed
                        // by 12.
                        session.Delete(AppConstant.HQL_SHIFT + ValueConverter.Int(Hash[AppConstant.ShiftPid]));
                        tr.Commit();
                        Message = AppConstant.DELETE_SUCCESSFULLY;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        // The audit id is the ShiftPid text from Hash, with an empty code and name
                        // because no entity was loaded.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[AppConstant.ShiftPid]),
                               string.Empty, string.Empty, null,
                               Enums.CRUDMode.Delete, AuditController.AuditTypes.Shift);
                    }
                    catch (Exception exc)
                    {
                        tr.Rollback();
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                        ResultType = Enums.Result.Error;
                    }                   
                }
            }
        }
    }
}
