/*
 * Saves, loads and deletes company goal policy records through a goal-policy DAO created by
 * ObjectFactory. Request values come from a HybridDictionary, and results go on the inherited
 * DataSource, ExcMessage, Message and ResultType members. Save, Create and Update share
 * EventManipulation, which runs an insert or update and, after a write reported as successful,
 * records an audit entry through AuditController. Load runs one of three selects, and Delete runs
 * one of two deletes, of which only the level delete is audited. Every path acts only on
 * dictionaries whose Operation value is SELECT.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security;
using System.Security.Principal;
using System.Collections.Specialized;
using EasyPay.Model;
using EasyPay.Core;

namespace EasyPay.Model
{
    public class M_PMS_GoalPolicy : ModelBase, IModel
    {

        #region IModel Members

        public M_PMS_GoalPolicy()
        {
		
        }

        void IModel.Save(object c)
        {
            EventManipulation(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            EventManipulation(c,Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            EventManipulation(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// mode is passed on to WriteAudit as the audit's CRUD mode, so Save, Create and Update
        /// write audit entries marked OverWrite, Save and Update. The insert or update itself is
        /// chosen by CRUDProcess.
        /// </summary>
        private void EventManipulation(Object c,Enums.CRUDMode mode)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_GoalPolicyDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sInsert)
                    {
                        this.DataSource = _IDAO.InsertData(this.Hash, out this.ExcMessage);

                        // The audit entry is written only when the insert reported no error. Its
                        // new value is the DAO return as a string, its old value is the
                        // dictionary's CompanyId, and the description concatenates four setting
                        // names, each followed directly by its integer value with no separator.
                        // For example, category 3, driver 5, level 1 and grade 2 give the
                        // GoalCategory name then 3, the GoalDriver name then 5, and so on.
                        if (this.ExcMessage == string.Empty)
                        {
                            string newV = ValueConverter.Str(DataSource);
                            string oldV = ValueConverter.Str(Hash[AppSettings.PMS_ModelSettings.CompanyId]);


                            AuditController.WriteAudit(newV, oldV, string.Concat((new object[] {
                                            AppSettings.PMS_ModelSettings.GoalCategory, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.GoalCategory]),
                                            AppSettings.PMS_ModelSettings.GoalDriver, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.GoalDriver]),
                                            AppSettings.PMS_ModelSettings.Level, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.Level]),
                                            AppSettings.PMS_ModelSettings.Grade, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.Grade])})), null,
                                            mode, AuditController.AuditTypes.Company_Goal_Policy

                        );
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sUpdate)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);

                        // For updates the audit's new value is the dictionary's WorkflowProcess
                        // entry instead of the DAO return; the old value and description are built
                        // the same way as for the insert.
                        if (this.ExcMessage == string.Empty)
                        {
                            string newV = ValueConverter.Str(Hash[AppSettings.ModelSettings.WorkflowProcess]);
                            string oldV = ValueConverter.Str(Hash[AppSettings.PMS_ModelSettings.CompanyId]);

                            AuditController.WriteAudit(newV, oldV, string.Concat((new object[] {
                                            AppSettings.PMS_ModelSettings.GoalCategory, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.GoalCategory]),
                                            AppSettings.PMS_ModelSettings.GoalDriver, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.GoalDriver]),
                                            AppSettings.PMS_ModelSettings.Level, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.Level]),
                                            AppSettings.PMS_ModelSettings.Grade, ValueConverter.Int(Hash[AppSettings.PMS_ModelSettings.Grade])})), null,
                                            mode, AuditController.AuditTypes.Company_Goal_Policy

                        );
                        }
                    }

                    // One check sets the result for both write branches after any audit. If
                    // CRUDProcess matched neither branch, no DAO call ran and the earlier
                    // ExcMessage decides the outcome. The comparison is an exact match with
                    // string.Empty, so a null ExcMessage reports RecordNotSaved.
                    if (this.ExcMessage == string.Empty)
                    {
                        this.Message = AppSettings.SysMessage.RecordSaved;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        this.Message = AppSettings.SysMessage.RecordNotSaved;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Each of the three keys runs SelectData and sets Success, and the check after them turns
        /// this into Error with UnknownError when the DAO reported a message. A key matching none
        /// of them runs no query and leaves DataSource unchanged.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_GoalPolicyDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sGetCompanyGoalPolicyById)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sGetCompanyGoalPolicy)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sGetCompanyGoalPolicyByLevel)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                   
                    if (!(ValueConverter.IsEmpty(this.ExcMessage)))
                    {
                        this.Message = AppSettings.SysMessage.UnknownError;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// sDelete deletes with no audit entry. sDeleteComGoalPolicyLevelById deletes and, on
        /// success, writes a Delete audit whose new value is the WorkflowProcess entry and whose
        /// old value and description are empty.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_GoalPolicyDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sDelete)
                    {
                        this.DataSource = _IDAO.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = AppSettings.SysMessage.RecordDeleted;
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            this.Message = AppSettings.SysMessage.RecordNotDeleted;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sDeleteComGoalPolicyLevelById)
                    {
                        this.DataSource = _IDAO.DeleteData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.Message = AppSettings.SysMessage.RecordDeleted;
                            this.ResultType = Enums.Result.Success;

                            if (ExcMessage == string.Empty)
                            {
                                AuditController.WriteAudit(ValueConverter.Str(Hash[AppSettings.ModelSettings.WorkflowProcess]), string.Empty,
                              string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Company_Goal_Policy);
                            }
                        }
                        else
                        {
                            this.Message = AppSettings.SysMessage.RecordNotDeleted;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
