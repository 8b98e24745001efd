/*
 * Handles skill records through two request shapes, chosen by the module name in a
 * HybridDictionary. For the skill module, actionSave builds a TblSkill from the dictionary and
 * writes it in an NHibernate transaction, and Load fetches one TblSkill by id. For the view
 * module, the work goes to DAO calls whose results land in DataSource. Save, Create and Update
 * differ only in the CRUD mode they pass to actionSave. View-module inserts, updates and deletes
 * record audit entries of type Skill.
 */
using System;
using NHibernate;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPayDomain;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_Skill : ModelBase, IModel
    {
        public M_Skill()
        {
        }

        /// <summary>
        /// Save maps to OverWrite, Create to Save and Update to Update, and all three share
        /// actionSave.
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
        /// Fills a TblSkill from Hash, copies the skill group id into the skill's SkillgroupFid
        /// object and stamps the current user's company. It assumes a new TblSkill already holds a
        /// SkillgroupFid object, because only that object's id is assigned here. Other object types
        /// pass through unchanged.
        /// </summary>
        private object BusinessProcessObject(object c, bool IsUpdate)
        {
            if (c is TblSkill)
            {
                TblSkill rc = (TblSkill)c;
                if (IsUpdate)
                {
                    rc.SkillPid = ValueConverter.Int(Hash[AppConstant.SkillPid]);
                }
                rc.SkillgroupFid.SkillgroupPid = ValueConverter.Int(Hash[AppConstant.Skillgroupid]);
                rc.Skillcode = ValueConverter.Str(Hash[AppConstant.Skillcode]);
                rc.Skillname = ValueConverter.Str(Hash[AppConstant.Skillname]);
                rc.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        private void actionSave(object c, Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;

                if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Skill)
                {
                    Hash[AppConstant.CRUDMode] = mode;
                    // The duplicate check on this path runs through the DAO created from the
                    // ISkillgroupDao key.
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                    // IsUpdate is always true here, so SkillPid is copied from Hash in every mode,
                    // Create included.
                    TblSkill Skill = (TblSkill)BusinessProcessObject(new TblSkill(),true);
                    
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tr = null;

                    try
                    {
                        tr = session.BeginTransaction();
                        // Duplicates are checked for Save and Update but not for OverWrite. A
                        // match returns from inside the try with an Alert result, before anything
                        // is written or committed.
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
                            session.Save(Skill);
                        }
                        else if (Enums.CRUDMode.Update == mode)
                        {
                            session.Update(Skill,Skill.SkillPid);
                        }

                        if (Enums.CRUDMode.OverWrite == mode)
                        {
                            session.SaveOrUpdate(Skill);
                        }
                        tr.Commit();
                        // Every mode other than Save reports update success, and this path writes
                        // no audit entry.
                        Message = Enums.CRUDMode.Save == mode ? AppConstant.SAVE_SUCCESSFULLY : AppConstant.UPDATE_SUCCESSFULLY;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                        
                    }
                    catch (Exception exc)
                    {
                        // Any exception from the check, the write or the commit lands here and
                        // rolls back the transaction begun above, keeping the exception and
                        // inner-exception messages in ExcMessage.
                        tr.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ExcMessage = exc.Message + AppManager.NewLine + (exc.InnerException != null ? exc.InnerException.Message : string.Empty);
                    }
                }
                else if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.MODULE_VIEW)
                {
                    // The view path stores the mode in Hash and then acts on DAO_METHOD_NAME. Both
                    // INSERT_DATA and UPDATE_DATA run CheckRecordExist first and stop with an
                    // Alert on a match.
                    Hash[AppConstant.CRUDMode] = mode;
                    IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillDao);
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.INSERT_DATA)
                    {
                      
                        if (dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            Message = AppConstant.RECORD_IS_EXIST;
                            ExcMessage = AppConstant.RECORD_IS_EXIST;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        // InsertData's return value becomes DataSource and is also used as the
                        // audit id. The audit is written only when ExcMessage is exactly empty,
                        // with the skill group id, converted through Int, as its fourth value.
                        DataSource = dao.InsertData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                            AuditController.WriteAudit(DataSource.ToString(), ValueConverter.Str(Hash[AppConstant.Skillcode]),
                                                    ValueConverter.Str(Hash[AppConstant.Skillname]),
                                                    ValueConverter.Int(Hash[AppConstant.Skillgroupid]).ToString(), mode, AuditController.AuditTypes.Skill);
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
                        this.DataSource = dao.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                        if (ExcMessage == string.Empty)
                        {
                           // For updates, the audited id comes from SkillPid in Hash, not from
                           // UpdateData's return value.
                           int id = ValueConverter.Int(Hash[AppConstant.SkillPid]);
                            AuditController.WriteAudit(id.ToString(),
                                                    ValueConverter.Str(Hash[AppConstant.Skillcode]),
                                                    ValueConverter.Str(Hash[AppConstant.Skillname]),
                                                    ValueConverter.Int(Hash[AppConstant.Skillgroupid]).ToString(), mode, AuditController.AuditTypes.Skill);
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
                    IDao dao = null;
                    // DAO_METHOD_NAME is compared with the DAO keys themselves: ISkillDao selects
                    // skill data and ISkillgroupDao selects skill group data, each through its own
                    // DAO.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.ISkillDao)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillDao);
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.ISkillgroupDao)
                    {
                        dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillgroupDao);
                        this.DataSource = dao.SelectData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = AppConstant.ERROR_WHILE_PROCESSING_TRANSACTION;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash[AppConstant.ModuleName]) == AppConstant.Skill)
                {
                    // In the skill module, a DAO_METHOD_NAME equal to the ISkillDao key loads one
                    // TblSkill by SkillPid. Evict then detaches it from the shared session, so
                    // edits to DataSource are not flushed.
                    if (ValueConverter.Str(Hash[AppConstant.DAO_METHOD_NAME]) == AppConstant.ISkillDao)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblSkill skill = new TblSkill();
                        try
                        {
                            session.Load(skill, ValueConverter.Int(Hash[AppConstant.SkillPid]));
                            this.DataSource = skill;
                            session.Evict(skill);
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
                        // The delete audit takes its id from DeletedID. The audit call sits
                        // between DeleteData and the ExcMessage check, so it runs whatever that
                        // check then decides.
                        IDao dao = (IDao)ObjectFactory.CreateObject(AppConstant.ISkillDao);
                        this.DataSource = dao.DeleteData(Hash, out ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash[AppConstant.DeletedID]),
                               string.Empty, string.Empty, null,
                               Enums.CRUDMode.Delete, AuditController.AuditTypes.Skill);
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
