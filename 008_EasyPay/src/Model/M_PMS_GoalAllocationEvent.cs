/*
 * Handles course and goal-allocation requests given as a HybridDictionary, passing them to a
 * course DAO created by ObjectFactory, or an action-plan DAO for action-plan deletes. Results go
 * on the inherited DataSource, ExcMessage, Message and ResultType members. Save, Create and Update
 * share EventManipulation, which picks a DAO write or a workflow step from the CRUDProcess value.
 * Load runs select queries or, under the NHibernate operation, loads one TblCourse by PID through
 * the current session. Delete calls CheckRecordExist first and deletes only when it returns false,
 * and GetData and BuildGoalAllocationSheet are helpers for a TblCourse entity and an empty table
 * schema.
 */
using System;
using System.Data;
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
using NHibernate.Linq;
using EasyPayDomain;

namespace EasyPay.Model
{
    public class M_PMS_GoalAllocationEvent : ModelBase, IModel
    {

        #region IModel Members

        public M_PMS_GoalAllocationEvent()
        {
		
        }

        /// <summary>
        /// All three write entry points pass straight to EventManipulation; the branch actually
        /// taken there depends on the CRUDProcess value in the dictionary.
        /// </summary>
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
        /// Copies values from the current Hash onto the TblCourse it is given, so Hash must already
        /// hold the request dictionary from an earlier entry point. CoursePid is set from the PID
        /// entry only when isForKey is true. CompanyFid always comes from Users.CompanyID rather
        /// than from the dictionary. The same instance is changed and returned, and any object that
        /// is not a TblCourse comes back unchanged.
        /// </summary>
        private object GetData(Object c, bool isForKey)
        {
            if (c is TblCourse)
            {
                TblCourse var = (TblCourse)c;
                if (isForKey)
                {
                    var.CoursePid = ValueConverter.Int(this.Hash[AppSettings.Q.PID]);
                }
                var.Coursecode = ValueConverter.Str(this.Hash[AppSettings.PMS_ModelSettings.CourseCode]);
                var.Coursename = ValueConverter.Str(this.Hash[AppSettings.PMS_ModelSettings.CourseName]);
                var.Coursedetails = ValueConverter.Str(this.Hash[AppSettings.PMS_ModelSettings.CourseDescription]);
                var.CompanyFid = Users.CompanyID;
            }

            return c;
        }
        /// <summary>
        /// Only a HybridDictionary whose Operation is SELECT is handled; anything else leaves all
        /// members as they were. The course DAO is built once here and shared by the DAO branches
        /// below.
        /// </summary>
        private void EventManipulation(Object c,Enums.CRUDMode EP_CRUDMODE)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_CourseDAO);
                    // sSave and sSaveEmployeeGoalModelByEmpModel go to InsertData, while sUpdate,
                    // sSaveGoalAllocationByEmpModel and sSaveGoalCompletionModel go to UpdateData.
                    // Each branch sets Message and ResultType itself from ExcMessage, so a
                    // CRUDProcess that matches none of them leaves the result members unchanged.
                    if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sSave)
                    {
                        this.DataSource = _IDAO.InsertData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = AppSettings.SysMessage.RecordNotSaved;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sUpdate)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);

                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = AppSettings.SysMessage.RecordNotSaved;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sSaveEmployeeGoalModelByEmpModel)
                    {
                        this.DataSource = _IDAO.InsertData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = AppSettings.SysMessage.RecordNotSaved;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sNormalEmployeeAutoEvaluateGoalAllocationModel)
                    {
                        //Savings for Auto Evaluate

                        Hash = WorkflowRecords.PMSWorkflow(Hash);
                        // This branch calls no DAO. The workflow call above has already replaced
                        // Hash with the dictionary returned by WorkflowRecords.PMSWorkflow, so all
                        // values read from here on come from that returned dictionary, starting
                        // with the error text taken into ExcMessage.
                        ExcMessage = ValueConverter.Str(Hash[AppSettings.ModelSettings.WorkflowRecordNotSavedError]);
                        // A WorkflowRecordNotSaved value of 1 ends the method with Alert and the
                        // workflow's WorkflowLastProcess text as Message, before ExcMessage is
                        // checked. For example, flag 1 gives Alert even when the error entry is
                        // empty, while flag 0 with an empty error entry gives Success.
                        if (ValueConverter.Int(Hash[AppSettings.ModelSettings.WorkflowRecordNotSaved]) == 1)
                        {
                            this.Message = ValueConverter.Str(Hash[AppSettings.ModelSettings.WorkflowLastProcess]);
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            // A failure in this branch reports ApproveNotSaved rather than the
                            // RecordNotSaved used by the plain DAO write branches.
                            this.ResultType = Enums.Result.Error;
                            this.Message = AppSettings.SysMessage.ApproveNotSaved;
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sSaveGoalAllocationByEmpModel)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = AppSettings.SysMessage.RecordNotSaved;
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sSaveGoalCompletionModel)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            Message = AppSettings.SysMessage.RecordSaved;
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = AppSettings.SysMessage.RecordNotSaved;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Two operations are handled. SELECT runs a DAO query chosen by CRUDProcess, and
        /// NHibernate reads one entity through the session; any other Operation value changes
        /// nothing.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_CourseDAO);
                    // Each matched key runs SelectData against the course DAO with the whole
                    // dictionary. The error check after the chain can still turn the result into
                    // Error.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getCourse)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getCourseByID)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getCourseByCode)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getCompetencyByID)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == StringTable.ResolveString(144018883))
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == StringTable.ResolveString(144017422))
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == StringTable.ResolveString(143921398))
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getGoal)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getAllGoal)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getGoalAllocation)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // The final else matches either of two detail keys in one condition. A key
                        // that matches nothing in the whole chain runs no query and leaves
                        // DataSource and ResultType as they were.
                        if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getGoalAllocationDetails ||
                            ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getGoalAllocationDetailsNoAttach
                           )
                        {
                            this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    // Because this follows the chain, an error reported by any select replaces the
                    // Success set in its branch. Message is written only on error, and with no
                    // matching key the test applies to the earlier ExcMessage.
                    if (!(ValueConverter.IsEmpty(this.ExcMessage)))
                    {
                        Message = AppSettings.SysMessage.UnknownError;
                        this.ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.NHibernate)
                {
                    // Only getCourseSessionByID is handled under the NHibernate operation, using
                    // the session exposed by NHibernateHttpModule.CurrentSession instead of
                    // opening a new one.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getCourseSessionByID)
                    {
                        NHibernate.ISession _ISession = NHibernateHttpModule.CurrentSession;
                        EasyPayDomain.TblCourse course = new TblCourse();
                        try
                        {
                            // ISession.Load with an instance fills this new TblCourse with the
                            // persisted state for the PID, converted to int. Evict then detaches
                            // it, so later changes to the returned object are not tracked or
                            // flushed by the session.
                            _ISession.Load(course, ValueConverter.Int(this.Hash[AppSettings.Q.PID]));
                            this.DataSource = course;
                            _ISession.Evict(course);
                            this.ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            this.Message = AppSettings.SysMessage.UnknownError;
                            // The exception text and, when present, the inner exception's message
                            // are joined with AppManager.NewLine into ExcMessage. The user-facing
                            // Message stays the generic UnknownError.
                            this.ExcMessage = ex.Message + AppManager.NewLine + ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                            return;
                        }
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_CourseDAO);
                    // Action-plan deletes use a second DAO built from ClassN_PMS_ActionPlanDAO,
                    // while course deletes use the course DAO created above. In both branches
                    // DeleteData runs only when CheckRecordExist returns false, and both calls
                    // write their error text into the same ExcMessage.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sDeleteActionPlan)
                    {
                        EasyPay.Model.DAO.IDao _IDAO1 = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.PMS_DAOSettings.ClassN_PMS_ActionPlanDAO);
                        if (!_IDAO1.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.DataSource = _IDAO1.DeleteData(this.Hash, out this.ExcMessage);
                        }
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sDeleteCourse)
                    {
                        if (!_IDAO.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.DataSource = _IDAO.DeleteData(this.Hash, out this.ExcMessage);
                        }

                    }
                    // The outcome is read from ExcMessage alone, which holds the output of the
                    // last DAO call made, either the existence check or the delete. When no key
                    // matched, ExcMessage keeps its earlier value.
                    if (this.ExcMessage == string.Empty)
                    {
                        Message = AppSettings.SysMessage.RecordDeleted;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = AppSettings.SysMessage.RecordNotDeleted;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a DataTable with 24 columns named from PMS_DBSettings and no rows. Columns added
        /// by name alone get DataTable's default type of string. Only the generate-code and
        /// is-activate columns are bool and the parameter column is int, so values placed there
        /// must convert to those types.
        /// </summary>
        private DataTable BuildGoalAllocationSheet()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonCode);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonName);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonDescription);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonGenerateCode, typeof(bool));
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonParameter, typeof(int));
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonPredefineTarget);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonActuvalTarget);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonEmployeeTarget);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonTargetHint);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonIsActivate, typeof(bool));
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonLastYearScore);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonCurrentScore);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonWeightage);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonBasketGoalId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonNatureId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonGoalCategoryId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonGoalDriverId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonCompanyGoalId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonConfigId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonSessionalId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonDepartmentalId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonScoringId);
            dt.Columns.Add(AppSettings.PMS_DBSettings.EmployeeGoalDAllocaitonMarksId);

            return dt;
        }

        #endregion
    }
}
