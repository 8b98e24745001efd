/*
 * Manages skill groups in two ways, chosen by the module name in a HybridDictionary. The skill
 * group module builds a TblSkillgroup through BusinessProcessObject, saves, updates or overwrites
 * it in an NHibernate transaction, and loads single groups by id. The view module hands inserts,
 * updates, selects and deletes to the DAO created for ISkillgroupDao. Save, Create and Update only
 * choose the CRUD mode for actionSave. Both write paths record audit entries of type Skill_Group,
 * and every path reports through DataSource, Message, ExcMessage and ResultType.
 */
using System;
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_SkillGroup : ModelBase, IModel
    {
        public M_SkillGroup()
        {
        }

        /// <summary>
        /// Save maps to OverWrite, Create to Save and Update to Update before reaching actionSave.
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
        /// Copies the code and name from Hash onto a TblSkillgroup and sets the current user's
        /// company. The id is taken from the Skillgroupid key only when IsUpdate is true, and every
        /// caller in this class passes true.
        /// </summary>
        private object BusinessProcessObject(object c, bool IsUpdate)
        {
            if (c is TblSkillgroup)
            {
                TblSkillgroup rc = (TblSkillgroup)c;
                if (IsUpdate)
                {
                    rc.SkillgroupPid = ValueConverter.Int(Hash[AppConstant.Skillgroupid]);
                }
                rc.Skillgroupcode = ValueConverter.Str(Hash[AppConstant.Skillgroupcode]);
                rc.Skillgroupname = ValueConverter.Str(Hash[AppConstant.Skillgroupname]);
                rc.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        private void actionSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Skillgroup)
                {
                    // The mode goes into Hash first, because CheckRecordExist reads it from the
                    // same dictionary.
                    Hash[AppConstant.CRUDMode] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                    TblSkillgroup Skillgroup = (TblSkillgroup)BusinessProcessObject(new TblSkillgroup(),true);
                    
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tr = null;

                    try
                    {
                        tr = session.BeginTransaction();
                        // OverWrite skips the duplicate check. When a duplicate exists, the method
                        // returns from inside the try with an Alert, so nothing is saved or
                        // committed and no audit is written.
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
                            session.Save(Skillgroup);
                        }
                        else if (Enums.CRUDMode.Update == mode)
                        {
                            // Update attaches the entity under the id taken from Hash. For
                            // OverWrite, SaveOrUpdate below lets the session choose between insert
                            // and update.
                            session.Update(Skillgroup,Skillgroup.SkillgroupPid);
                        }

                        if (Enums.CRUDMode.OverWrite == mode)
                        {
                            session.SaveOrUpdate(Skillgroup);
                        }
                        tr.Commit();
                        // Only Save reports the save message; Update and OverWrite both report the
                        // update message.
                        Message = Enums.CRUDMode.Save == mode ? AppConstant.SAVE_SUCCESSFULLY : AppConstant.UPDATE_SUCCESSFULLY;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(Skillgroup.SkillgroupPid.ToString(),
                                                Skillgroup.Skillgroupcode, Skillgroup.Skillgroupname, null,
                                                mode, AuditController.AuditTypes.Skill_Group);
                    }
                    catch (Exception exc)
                    {
                        // Any failure in the duplicate check, the write or the commit lands here.
                        // The transaction is rolled back, and the error text joins the exception
                        // message with the inner exception's message, if any.
                        tr.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    Hash[AppConstant.CRUDMode] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.INSERT_DATA)
                    {
                      
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = AppConstant.RECORD_IS_EXIST;
                            ExcMessage = AppConstant.RECORD_IS_EXIST;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // The insert's return value becomes DataSource and, converted through Int,
                        // the audit id. The audit is written straight after InsertData, before
                        // ExcMessage is examined. ResultType becomes Success only when ExcMessage
                        // is exactly empty; otherwise it keeps whatever value it had.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        int id =ValueConverter.Int(DataSource);
                        AuditController.WriteAudit(id.ToString(), ValueConverter.Str(Hash[AppConstant.Skillgroupcode]),
                                                ValueConverter.Str(Hash[AppConstant.Skillgroupname]), null,
                                                mode, AuditController.AuditTypes.Skill_Group);
                        if (ExcMessage == string.Empty)
                        {
                            ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.UPDATE_DATA)
                    {

                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = AppConstant.RECORD_IS_EXIST;
                            ExcMessage = AppConstant.RECORD_IS_EXIST;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // Success is set first, then becomes Error if ExcMessage has text. The
                        // update audit uses Skillgroupid from Hash and runs only when ExcMessage
                        // is exactly empty.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                            ResultType = Enums.Result.Error;
                        }
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(ValueConverter.Int(Hash[AppConstant.Skillgroupid]).ToString(),
                                                    ValueConverter.Str(Hash[AppConstant.Skillgroupcode]),
                                                    ValueConverter.Str(Hash[AppConstant.Skillgroupname]), null,
                                                    mode, AuditController.AuditTypes.Skill_Group);
                        }
                    }
                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                    // The view module selects list data only when DAO_METHOD_NAME equals the
                    // ISkillgroupDao key; otherwise DataSource is left as it was and only the
                    // error check runs.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.ISkillgroupDao)
                    {
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Skillgroup)
                {
                    // Single-group loads use that same key as the method name and Skillgroupid as
                    // the id. Evict detaches the loaded entity from the shared session, so changes
                    // to DataSource are not saved by a later flush.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.ISkillgroupDao)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblSkillgroup corp = new TblSkillgroup();
                        try
                        {
                            session.Load(corp, ValueConverter.Int(Hash[AppConstant.Skillgroupid]));
                            this.DataSource = corp;
                            session.Evict(corp);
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

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.DELETE_DATA)
                    {
                        IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                        this.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        // The delete audit takes its id from DeletedID and is written right after
                        // DeleteData, ahead of the ExcMessage check that may turn the result into
                        // Error.
                        AuditController.WriteAudit(ValueConverter.Str(Hash[AppConstant.DeletedID]),
                               string.Empty, string.Empty, null,
                               Enums.CRUDMode.Delete, AuditController.AuditTypes.Skill_Group);
                    }
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        this.ResultType = Enums.Result.Error;
                    }

                }
            }
        }
    }
}
