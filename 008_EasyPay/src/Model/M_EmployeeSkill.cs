/*
 * Manages skill definitions and employee skill assignments, keeping the request dictionary in the
 * inherited Hash. On the NHibernate path, Save maps the dictionary to a TblSkill, rejects
 * duplicate codes for Save and Update, and writes the entity in a transaction. On the view-model
 * path, Save inserts, updates or reads grid rows through the M_EmployeeSkill_Comon DAO and audits
 * successful grid inserts. Load reads grid rows and course details through DAOs, or loads one
 * TblSkill by key. Delete removes grid rows through one of two DAOs and audits the employee-skill
 * removal.
 */
using System;
using System.IO;
using System.Web;
using System.Data.SqlClient ;
using System.Collections.Specialized;
using System.Net.Mail;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

using System.Web.UI;

using System.Web.Caching;

using System.Web.Security;

using System.Resources;

using EasyPayDomain;
using NHibernate;


namespace EasyPay.Model
{
    public class M_EmployeeSkill : ModelBase, IModel
    {


        #region [ Constructor function Block ]

        public M_EmployeeSkill()
        {
        }

        #endregion

        #region [ Exposed Functions (Save,Update) ]



        void IModel.Save(object c)
        {
            Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            Save(c, Enums.CRUDMode.Update);

        }

        #endregion


        #region [ View Model Mapping ]

        /// <summary>
        /// Fills a skill from Hash. The key is copied only when bView is true, and the company
        /// comes from Users.CompanyID. The group key is set on the object already held in
        /// SkillgroupFid rather than on a new reference, so this depends on TblSkill providing that
        /// object.
        /// </summary>
        private object ViewModelToDomainObject(object c, bool bView)
        {
            if (c is TblSkill)
            {
                TblSkill objSkill = (TblSkill)c;
                if (bView)
                {
                    objSkill.SkillPid = ValueConverter.Int(Hash[VKey.vKSkillPid]);
                }

                objSkill.SkillgroupFid.SkillgroupPid = ValueConverter.Int(Hash[VKey.vkSkillgroupPid]);
                objSkill.Skillcode = ValueConverter.Str(Hash[VKey.vkSkillCode]);
                objSkill.Skillname = ValueConverter.Str(Hash[VKey.vkSkillName]);
                objSkill.CompanyFid = Users.CompanyID;

            }
            return c;
        }
        #endregion


        #region [ Private functions (called by model functions) ]

        private void Save(object c, Enums.CRUDMode VSaveMode)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKNHibernate)
                {

                    // The mode is stored in the dictionary before the duplicate check, so it
                    // travels with the other values into CheckRecordExist.
                    this.Hash[VKey.vKCRUDMode] = VSaveMode;

                    EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkillType");


                    // Mapping runs before the transaction opens, so a failure here is not caught
                    // by the handler below.
                    TblSkill objSkill = (TblSkill)ViewModelToDomainObject(new TblSkill(), true);

                    ISession vSession = NHibernateHttpModule.CurrentSession;
                    ITransaction vTransaction = null;
                    try
                    {

                        vTransaction = vSession.BeginTransaction();



                        // Duplicate codes are checked only for Save and Update. OverWrite goes
                        // straight to SaveOrUpdate. A duplicate gives an Alert, with
                        // VMSameCodeAssigned in both Message and ExcMessage.
                        if (VSaveMode == Enums.CRUDMode.Save || VSaveMode == Enums.CRUDMode.Update)
                        {



                            if (vDAO.CheckRecordExist(this.Hash, out this.ExcMessage))
                            {
                                this.Message = VMessage.VMSameCodeAssigned;
                                this.ExcMessage = VMessage.VMSameCodeAssigned;
                                this.ResultType = Enums.Result.Alert;
                                return;
                            }


                        }

                        // Save maps to Session.Save, Update to Update with SkillPid, and OverWrite
                        // to SaveOrUpdate; exactly one runs per mode.
                        if (VSaveMode == Enums.CRUDMode.Save)
                        {
                            vSession.Save(objSkill);
                        }
                        else if (VSaveMode == Enums.CRUDMode.Update)
                        {
                            vSession.Update(objSkill, objSkill.SkillPid);
                        }

                        if (VSaveMode == Enums.CRUDMode.OverWrite)
                        {
                            vSession.SaveOrUpdate(objSkill);
                        }

                        vTransaction.Commit();

                        // Only Save reports VMSave; Update and OverWrite report VMUpdate.
                        this.Message = VSaveMode == Enums.CRUDMode.Save ? VMessage.VMSave : VMessage.VMUpdate;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                    catch (System.Exception ex)
                    {
                        // Rolls back and joins the exception message and any inner exception's
                        // message into ExcMessage.
                        vTransaction.Rollback();
                        this.ResultType = Enums.Result.Error;
                        this.Message = VMessage.VMExcep;
                        this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                    }
                    return;


                }

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {



                    EasyPay.Model.DAO.IDao vDAO;


                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridInsert)
                    {

                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = VMessage.VMExcep;
                            this.ResultType = Enums.Result.Error;
                            return;
                        }


                        // The audit entry is keyed by vkSkillPid and written only after an insert
                        // with no DAO message. For employee 7 the description reads "Skills Level
                        // Updated for employee -7through grid", because the text has no space
                        // before "through".
                        int vPositionpid = ValueConverter.Int(this.Hash[VKey.vkSkillPid]);

                        AuditController.WriteAuditWithFromCondn(vPositionpid.ToString(), "Employee Skill", "Employee Skill", ValueConverter.Int(this.Hash[VKey.vkSkillPid]).ToString(), Enums.CRUDMode.Save, AuditController.AuditTypes.Employee_Skills, string.Empty, "Skills Level Updated for employee -" + ValueConverter.Str(this.Hash[VKey.vkEmployeePID]) + "through grid");


                        return;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridUpdate)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");

                        // A grid update writes no audit entry. A DAO message turns the result into
                        // Error before returning.
                        this.DataSource = vDAO.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = VMessage.VMExcep;
                            this.ResultType = Enums.Result.Error;
                        }

                        return;



                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetGridEmployeeSkill)
                    {

                        // A read served from Save: the grid rows from SelectData become
                        // DataSource, and a DAO message gives Error.
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.Message = VMessage.VMExcep;
                            this.ResultType = Enums.Result.Error;
                        }


                    }

                }
            }
        }

        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = null;


                    // Get-grid and grid-find use the M_EmployeeSkill_Comon DAO, while course
                    // details use M_EmployeeSkillGrid. All three call SelectData.
                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetgrid)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");

                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;


                    }
                    else
                        if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGetCourseDetails)
                        {
                            vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkillGrid");
                            this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                        }
                        else
                            if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGridFind)
                            {
                                vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");
                                this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                                this.ResultType = Enums.Result.Success;
                            }


                    // The return keeps a failed view-model request away from the NHibernate check
                    // below.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }


                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKNHibernate)
                {

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetRecord)
                    {
                        ISession vSession = NHibernateHttpModule.CurrentSession;

                        TblSkill objSkill = new TblSkill();
                        try
                        {
                            // Loads the skill by vKSkillPid, the same key ViewModelToDomainObject
                            // reads for SkillPid. It is then evicted, so the returned object is
                            // detached from the session.
                            vSession.Load(objSkill, ValueConverter.Int(this.Hash[VKey.vKSkillPid]));
                            this.DataSource = objSkill;
                            vSession.Evict(objSkill);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (System.Exception ex)
                        {
                            this.Message = VMessage.VMExcep;
                            this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                        return;
                    }

                }
            }
        }

        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO = null;

                    // Only the view-model module is handled here. A plain grid delete goes through
                    // M_EmployeeSkillGrid with no audit entry.
                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridDelete)
                    {
                        vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkillGrid");

                        this.DataSource = vDAO.DeleteData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else
                        if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionDeleteGridEmployeeSkill)
                        {
                            // Removing an employee's grid skill goes through
                            // M_EmployeeSkill_Comon. A Delete audit entry, keyed by vkSkillPid and
                            // naming the employee from vkEmpEmployeePid, is written before
                            // ExcMessage is checked, so it is recorded even when DeleteData
                            // reports an error.
                            vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeSkill_Comon");
                            this.DataSource = vDAO.DeleteData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;

                            int vUid = ValueConverter.Int(this.Hash[VKey.vkSkillPid]);
                            AuditController.WriteAudit(vUid.ToString(), string.Empty, string.Empty,
                                    ValueConverter.Int(this.Hash[VKey.vkEmpEmployeePid]).ToString(),
                                    Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Skills);

                        }


                    // A DAO message from either delete turns the Success set above into Error with
                    // the generic text.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }







            }

        }

        #endregion

    }
}
