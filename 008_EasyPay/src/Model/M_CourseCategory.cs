/*
 * Maintains course category records held as TblCourse. Insert, update, select and delete requests
 * in a HybridDictionary go to the DAO_CourseCategory object made by ObjectFactory; a single record
 * is loaded by PID straight from the current NHibernate session. Save, Create and Update share
 * ORDAO_SaveOrUpdate: the operation type in the hash (New or Amend) chooses the DAO call, and the
 * CRUD mode goes only to the audit writer. Results go to the ModelBase fields DataSource,
 * ExcMessage, Message and ResultType. The HashAudit flag in the hash decides whether audits are
 * filed as sub-category or category entries.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlTypes;

using NHibernate;
using NHibernate.Criterion;

using Conversion;
using EasyPayDomain;
using EasyPay.Core;
using Enums=EasyPay.Enums;
using EasyPay.Model.DAO;

namespace EasyPay.Model
{
    /// <summary>
    /// The model object to insert/update/delete and query data to/from tables
    /// tblCourse
    /// </summary>
    public class M_CourseCategory : ModelBase, IModel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public M_CourseCategory()
        { }

        #region IModel members
        /// <summary>
        /// Save TblCourseCategory object.
        /// <param name="c">The TblCourseCategory object to be saved</param>
        /// </summary>
        void IModel.Save(object c)
        {
            // OverWrite mode is passed on only to the audit entry; the hash's operation type
            // decides the DAO call.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Save TblCourseCategory object.
        /// <param name="c">The TblCourseCategory object to be saved</param>
        /// </summary>
        void IModel.Create(object c)
        {
            // Save mode, used only for the audit record.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update TblCourseCategory Information.
        /// <param name="c">The TblCourseCategory Object to be updated</param>
        /// </summary>
        void IModel.Update(object c)
        {
            // Update mode, used only for the audit record.
            ORDAO_SaveOrUpdate(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Map From Hashtable to TblCourse
        /// </summary>
        /// <param name="c">Hashtable</param>
        /// <param name="isNewRecord">Object is New or Need to load from DB.</param>
        /// <returns>the TblCourse object</returns>
        private object ORDAO_MapAttribute(object c, bool isNewRecord)
        {
            // Fills a TblCourse from the hash keys COURSECODE, COURSENAME and COURSEDETAILS and
            // from the current company; any other object type is returned untouched.
            if (c is TblCourse)
            {
                TblCourse oCourseCategory = (TblCourse)c;

                // The key is taken from PID only for a new record, so an object loaded for an
                // update keeps its own key.
                if (isNewRecord) { oCourseCategory.CoursePid = ValueConverter.Int(this.Hash[CommonDBConst.PID]); }
                oCourseCategory.Coursecode = ValueConverter.Str(this.Hash["COURSECODE"]);
                oCourseCategory.Coursename = ValueConverter.Str(this.Hash["COURSENAME"]);
                oCourseCategory.Coursedetails = ValueConverter.Str(this.Hash["COURSEDETAILS"]);
                oCourseCategory.CompanyFid = Users.CompanyID;
            }

            return c;
        }

        /// <summary>
        /// Save the changes of TblCourseCategory object.
        /// </summary>
        /// <param name="c">The TblCourseCategory object to be saved</param>
        /// <param name="e">CRUD mode</param>
        private void ORDAO_SaveOrUpdate(object c, Enums.CRUDMode e)
        {
            // For non-dictionary input, or a service other than TablesMaintenanceService, every
            // result field stays unchanged.
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                //If MODEL_SERVICE is TablesMaintenanceService
                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    IDao oDAO_CourseCategory = (IDao)ObjectFactory.CreateObject(classNames.DAO_CourseCategory);

                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationNew)
                    {
                        // The value InsertData returns is first checked for -99, then on success
                        // passed as the first audit argument.
                        this.DataSource = oDAO_CourseCategory.InsertData(this.Hash, out this.ExcMessage);
                        if (ValueConverter.Int(this.DataSource) == -99)
                        {
                            // Returns early with no audit; ExcMessage keeps whatever the DAO
                            // wrote.
                            this.Message = "SQL_ERROR";
                            this.ResultType = Enums.Result.Error;
                            return;
                        }

                        if (this.ExcMessage == String.Empty)
                        {
                            // When HashAudit is true the audit is filed as a sub-category and
                            // carries the AuditKey value; when false it is filed as a category
                            // with no key.
                            if (ValueConverter.Bool(this.Hash["HashAudit"]))
                            {
                                AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(this.Hash["UserName"]), Message_Constants.AuditForm + ValueConverter.Str(this.Hash["TABLENAME"]), ValueConverter.Str(this.Hash[Message_Constants.AuditKey]), e, AuditController.AuditTypes.Course_Sub_Category);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(this.DataSource), ValueConverter.Str(this.Hash["UserName"]), Message_Constants.AuditForm + ValueConverter.Str(this.Hash["TABLENAME"]), null, e, AuditController.AuditTypes.Course_Category);
                            }

                            this.Message = Message_Constants.AuditInsertSuccessful;
                            this.ResultType = Enums.Result.Success;
                        }

                        else
                        {
                            this.Message = "OP_UNSUCCESSFULY";
                            this.ResultType = Enums.Result.Error;
                        }
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationAmend)
                    {
                        // The update audit takes its first argument from the hash's "DataSource"
                        // key, not from the value UpdateData returns.
                        this.DataSource = oDAO_CourseCategory.UpdateData(this.Hash, out this.ExcMessage);

                        if (this.ExcMessage == String.Empty)
                        {
                            if (ValueConverter.Bool(this.Hash["HashAudit"]))
                            {
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash["DataSource"]), ValueConverter.Str(this.Hash["UserName"]), Message_Constants.AuditForm + ValueConverter.Str(this.Hash["TABLENAME"]), ValueConverter.Str(this.Hash[Message_Constants.AuditKey]), e, AuditController.AuditTypes.Course_Sub_Category);
                            }
                            else
                            {
                                AuditController.WriteAudit(ValueConverter.Str(this.Hash["DataSource"]), ValueConverter.Str(this.Hash["UserName"]), Message_Constants.AuditForm + ValueConverter.Str(this.Hash["TABLENAME"]), null, e, AuditController.AuditTypes.Course_Category);
                            }

                            this.Message = Message_Constants.AuditInsertSuccessful;
                            this.ResultType = Enums.Result.Success;
                        }

                        else
                        {
                            // On failure the DAO's error text itself becomes Message, while the
                            // insert path uses the fixed OP_UNSUCCESSFULY code.
                            this.Message = this.ExcMessage;
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Select TblCourseCategory Information.
        /// <param name="c">TblCourseCategory Key</param>
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                //If MODEL_SERVICE is TablesMaintenanceService or GeneralService
                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    //If Operation is SelectAllRecord or SelectedRecord
                    IDao oDAO_CourseCategory = (IDao)ObjectFactory.CreateObject(classNames.DAO_CourseCategory);

                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationSelectAllRecord)
                    {
                        // Both record operations call the same SelectData, so any difference in
                        // their results comes from the other hash values.
                        this.DataSource = oDAO_CourseCategory.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationSelectedRecord)
                    {
                        this.DataSource = oDAO_CourseCategory.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // A DAO error replaces the Success just set with Error and the
                    // OP_UNSUCCESSFULY code.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "OP_UNSUCCESSFULY";
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }

                else if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.GeneralService)
                {
                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationLoad)
                    {
                        // A GeneralService Load reads one TblCourse by PID through the current
                        // session, not through the DAO.
                        ISession oSession = NHibernateHttpModule.CurrentSession;
                        TblCourse ct = new TblCourse();

                        try
                        {
                            oSession.Load(ct, ValueConverter.Int(this.Hash[CommonDBConst.PID]));

                            this.DataSource = ct;

                            // The entity is evicted after loading, so later changes to the
                            // returned object are not tracked or flushed by this session.
                            oSession.Evict(ct);
                            this.ResultType = Enums.Result.Success;
                        }

                        catch (Exception exception)
                        {
                            this.Message = "OP_UNSUCCESSFULY";
                            // The error text joins the exception message and, if there is one, the
                            // inner exception message, separated by AppManager.NewLine.
                            this.ExcMessage = exception.Message + AppManager.NewLine + ( exception.InnerException != null ? exception.InnerException.Message : String.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete TblCourseCategory Information.
        /// <param name="c">TblCourseCategory Key</param>
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[ModelService.MODEL_SERVICE]) == ModelService.TablesMaintenanceService)
                {
                    IDao oDAO_CourseCategory = (IDao)ObjectFactory.CreateObject(classNames.DAO_CourseCategory);
                    if (ValueConverter.Str(this.Hash[ModelService.OPERATION_TYPE]) == Operation.OperationDelete)
                    {
                        // When CheckRecordExist returns true, the delete stops with a CONSTRAINT
                        // alert before DeleteData runs.
                        if (oDAO_CourseCategory.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.Message = "CONSTRAINT";
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        this.DataSource = oDAO_CourseCategory.DeleteData(this.Hash, out this.ExcMessage);
                    }
                }

                // This outcome check sits outside the service test, so it runs for every
                // dictionary input and uses whatever ExcMessage holds at this point.
                if (this.ExcMessage == String.Empty)
                {
                    this.Message = "OP_DELETED_SUCCESSFULLY";
                    this.ResultType = Enums.Result.Success;

                    // The audit is written after Message and ResultType are set, with empty user
                    // and form text; HashAudit picks sub-category or category, as in the save
                    // path.
                    if (ValueConverter.Bool(this.Hash["HashAudit"]))
                    {
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash["DataSource"]), String.Empty, String.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Course_Sub_Category);
                    }
                    else
                    {
                        AuditController.WriteAudit(ValueConverter.Str(this.Hash["DataSource"]), String.Empty, String.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Course_Category);
                    }
                }
                else
                {
                    this.Message = "OP_UNSUCCESSFULY";
                    this.ResultType = Enums.Result.Error;
                }
            }
        }

        #endregion
    }
}
