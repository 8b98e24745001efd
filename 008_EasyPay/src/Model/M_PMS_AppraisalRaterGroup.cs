/*
 * Handles rater-group, appraiser and appraisee-related requests, which arrive as a
 * HybridDictionary of form values stored in the inherited Hash. Each entry point acts only when
 * GroupBox equals HEAD. It then dispatches on the Mode entry to a DAO created by name through
 * ObjectFactory, mostly PMS_AppraisalRaterGroup_DAO. Most successful writes and deletes are
 * followed by an AuditController.WriteAudit call, whose audit type separates rater-group changes,
 * individual rater changes and letter deletions. The outcome is reported through DataSource,
 * Message and ResultType, chosen from the ExcMessage text the DAO returns.
 */
using System;
using System.Web;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPay;

namespace EasyPay.Model
{
    public class M_PMS_AppraisalRaterGroup : ModelBase, IModel
    {
        public M_PMS_AppraisalRaterGroup() { }

        /// <summary>
        /// The CRUDMode given here does not choose insert or update; the Mode string in Hash does
        /// that. It is passed through to the audit record instead, so Save logs OverWrite, Create
        /// logs Save and Update logs Update.
        /// </summary>
        void IModel.Save(object c) { C_Save(c, Enums.CRUDMode.OverWrite); }
        void IModel.Create(object c) { C_Save(c, Enums.CRUDMode.Save); }
        void IModel.Update(object c) { C_Save(c, Enums.CRUDMode.Update); }

        /// <summary>
        /// For a TblCourse, copies the code, name and details from Hash and stamps the record with
        /// the current user's company. The key is copied from pidCourse only when r is true. Any
        /// other object is returned unchanged.
        /// </summary>
        object CreateObject(object c, bool r)
        {
            if (c is EasyPayDomain.TblCourse)
            {
                EasyPayDomain.TblCourse aTblCourse = (EasyPayDomain.TblCourse)c;

                if (r)
                {
                    aTblCourse.CoursePid = ValueConverter.Int(Hash["pidCourse"]);
                }

                aTblCourse.Coursecode = ValueConverter.Str(Hash["txt_Coursecode"]);
                aTblCourse.Coursename = ValueConverter.Str(Hash["txt_Coursename"]);
                aTblCourse.Coursedetails = ValueConverter.Str(Hash["txt_Coursedetails"]);
                aTblCourse.CompanyFid = Users.CompanyID;
            }
            return c;
        }

        void C_Save(object c, Enums.CRUDMode crudMode)
        {
            // An argument that is not a HybridDictionary leaves Hash and all result fields
            // unchanged.
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {
                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalRaterGroup_DAO");

                    // RaterGroup_Save keys its audit entry on DataSource converted to text, which
                    // is the insert result. The update branch below uses TRANS_ai_fid from Hash
                    // instead.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.RaterGroup_Save)
                    {
                        DataSource = aIDao.InsertData(Hash, out ExcMessage);


                        // Auditing happens only when the DAO reported no error, so a failed insert
                        // leaves no audit entry.
                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(DataSource), ValueConverter.Str(Hash[StringTable.Strs.TRANS_rater_institute_fid]), "Group Range : " + ValueConverter.Str(Hash[StringTable.Strs.TRANS_raterdepartmentcode]), null, crudMode, AuditController.AuditTypes.Manage_Appraisal_Raters);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.RaterGroup_Update)
                    {
                        // The update is audited against the existing TRANS_ai_fid. It uses the
                        // same institute value and "Group Range" text as the save branch.
                        DataSource = aIDao.UpdateData(Hash, out ExcMessage);


                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.Strs.TRANS_ai_fid]), ValueConverter.Str(Hash[StringTable.Strs.TRANS_rater_institute_fid]), "Group Range : " + ValueConverter.Str(Hash[StringTable.Strs.TRANS_raterdepartmentcode]), null, crudMode, AuditController.AuditTypes.Manage_Appraisal_Raters);
                        }

                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraiser_Save)
                    {
                        // Appraiser_Save and Appraiser_Update make the same InsertData and
                        // UpdateData calls as the rater-group branches; only their audit differs.
                        // The first audit argument joins three payroll-master ids from Hash with
                        // no separator, so "12", "34" and "56" become "123456", and the audit type
                        // is Manage_Rater.
                        DataSource = aIDao.InsertData(Hash, out ExcMessage);


                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.Strs.TRANS_PayrollMaster_FID]) + ValueConverter.Str(Hash[StringTable.Strs.ASGN_As_Payroll_PayrollMaster_FID]) + ValueConverter.Str(Hash[StringTable.Strs.Emp_Payroll_PayrollMaster_FID]), ValueConverter.Str(Hash[StringTable.ResolveString(143543939)]), "Raters : " + ValueConverter.Str(Hash[StringTable.Strs.App_Name_alias]) + " " + "Group Range : " + ValueConverter.Str(Hash[StringTable.Strs.Emp_Payroll_PayrollMaster_FID]), ValueConverter.Str(Hash[StringTable.Strs.TRANS_PayrollMaster_FID]), crudMode, AuditController.AuditTypes.Manage_Rater);
                        }
                    }
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraiser_Update)
                    {
                        // Same call and same audit arguments as Appraiser_Save; only the CRUDMode
                        // passed in differs.
                        DataSource = aIDao.UpdateData(Hash, out ExcMessage);


                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.Strs.TRANS_PayrollMaster_FID]) + ValueConverter.Str(Hash[StringTable.Strs.ASGN_As_Payroll_PayrollMaster_FID]) + ValueConverter.Str(Hash[StringTable.Strs.Emp_Payroll_PayrollMaster_FID]), ValueConverter.Str(Hash[StringTable.ResolveString(143543939)]), "Raters : " + ValueConverter.Str(Hash[StringTable.Strs.App_Name_alias]) + " " + "Group Range : " + ValueConverter.Str(Hash[StringTable.Strs.Emp_Payroll_PayrollMaster_FID]), ValueConverter.Str(Hash[StringTable.Strs.TRANS_PayrollMaster_FID]), crudMode, AuditController.AuditTypes.Manage_Rater);
                        }
                    }

                    // Checked once after all branches, so every save mode shares one outcome. For
                    // example, Appraiser_Update with an empty ExcMessage ends with Message
                    // SavedSuccess and ResultType Success.
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.Strs.SavedSuccess;
                        ResultType = Enums.Result.Success;

                    }
                    else
                    {
                        Message = StringTable.Strs.ErrBasic;
                        ResultType = Enums.Result.Error;
                    }

                }
            }
        }

        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {

                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalRaterGroup_DAO");

                    // Each recognized mode runs one query with the full Hash and sets Success. Any
                    // mode not listed runs no query.
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.RaterGroup_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }
                     
                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraiser_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraisee_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }


                     else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.AppraiserLinkYesNo_Load)
                    {
                        // AppraiserLinkYesNo_Load is the only mode that uses SelectDataSet, so
                        // DataSource holds what that call returns rather than a SelectData result.
                        DataSource = aIDao.SelectDataSet(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                     else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.RaterGroup_Normal_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                     else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraisee_LoadAll)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraisee_Permanent_Temporary_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                     else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.AppraiserList_Load)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.LoadAllMasterAppraiser)
                    {
                        DataSource = aIDao.SelectData(Hash, out ExcMessage);      //**** Load
                        ResultType = Enums.Result.Success;
                    }

                    // When the DAO returned error text, this replaces the Success set in the
                    // branch with ErrBasic and Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = StringTable.Strs.ErrBasic;
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.Strs.GroupBox]) == StringTable.Strs.HEAD)
                {
                    IDao aIDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalRaterGroup_DAO");
                    if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.RaterGroup_Delete)
                    {

                        // RaterGroup_Delete audits against TRANS_ai_fid with empty detail text. It
                        // always logs CRUDMode.Delete under Manage_Appraisal_Raters.
                        DataSource = aIDao.DeleteData(Hash, out ExcMessage);         //**** Delete

                       
                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.Strs.TRANS_ai_fid]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Appraisal_Raters);
                        }
                    }
                    
                     else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraiser_Delete)
                    {

                        // Appraiser_Delete uses the same resolved Hash key both as the audited id
                        // and as the fourth audit argument, under Manage_Rater.
                        DataSource = aIDao.DeleteData(Hash, out ExcMessage);         //**** Delete


                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.ResolveString(146669381)]), string.Empty, string.Empty, ValueConverter.Str(Hash[StringTable.ResolveString(146669381)]), Enums.CRUDMode.Delete, AuditController.AuditTypes.Manage_Rater);
                        }
                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.AppraiserList_Delete)
                    {

                        // AppraiserList_Delete deletes through the same DAO but writes no audit
                        // entry.
                        DataSource = aIDao.DeleteData(Hash, out ExcMessage);         //**** Delete

                         
                    }

                    else if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraisee_LetterDelete)
                    {
                        // Letter deletion uses a separate DAO, PMS_AppraisalLetterDesign_DAO,
                        // created only in this branch. It is audited under PMS_Letter_Design
                        // against ASGN_As_Payroll_PayrollMaster_FID.
                        IDao letterDao = (IDao)ObjectFactory.CreateObject("PMS_AppraisalLetterDesign_DAO");

                        DataSource = letterDao.DeleteData(Hash, out ExcMessage);         //**** Delete

                        if (ExcMessage == string.Empty)
                        {
                            //****  Audit
                            AuditController.WriteAudit(ValueConverter.Str(Hash[StringTable.Strs.ASGN_As_Payroll_PayrollMaster_FID]), string.Empty, string.Empty, ValueConverter.Str(Hash[StringTable.ResolveString(146669381)]), Enums.CRUDMode.Delete, AuditController.AuditTypes.PMS_Letter_Design);
                        }

                    }


                    // On success every delete mode sets Message to Delete, but a letter deletion
                    // reports Alert rather than Success. A caller that checks only for Success
                    // therefore will not see a letter deletion as one.
                    if (ExcMessage == string.Empty)
                    {
                        Message = StringTable.Strs.Delete;
                        if (ValueConverter.Str(Hash[StringTable.Strs.Mode]) == StringTable.Strs.Appraisee_LetterDelete)
                        {
                            ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            ResultType = Enums.Result.Success;
                        }


                    }
                    else
                    {
                        Message = StringTable.Strs.ErrBasic;
                        ResultType = Enums.Result.Error;
                    }

                }

                

            }

        }


    }
}
