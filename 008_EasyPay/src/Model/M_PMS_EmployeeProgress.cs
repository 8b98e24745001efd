/*
 * Routes employee-progress requests to a data-access object and records the outcome on the
 * inherited DataSource, ExcMessage, Message and ResultType members. Each request arrives as a
 * HybridDictionary of named values, and ObjectFactory builds the data-access object from a
 * configured class name. Save, Create and Update all go through EventManipulation, Load runs one
 * of several select queries, and Delete runs a single delete. Every entry point first stores the
 * dictionary in Hash and does nothing further unless its Operation value equals
 * AppSettings.Operation.SELECT. The CRUDProcess value then picks the DAO call, and a non-empty
 * ExcMessage from the DAO's out parameter turns the result into Error.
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

namespace EasyPay.Model
{
    /// <summary>
    /// Per-request state lives in members inherited from ModelBase, so each call replaces Hash and
    /// whichever result members its chosen branch sets, while members it does not touch keep the
    /// values left by an earlier call on the same instance.
    /// </summary>
    public class M_PMS_EmployeeProgress : ModelBase, IModel
    {

        #region IModel Members

        public M_PMS_EmployeeProgress()
        {
		
        }

        /// <summary>
        /// The three write entry points differ only in the CRUDMode they pass; EventManipulation
        /// picks its DAO call from the CRUDProcess value in the dictionary, not from this mode.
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
        /// An argument that is not a HybridDictionary, or whose Operation is not SELECT, leaves
        /// every member untouched. Otherwise a new DAO is created on each call from the class name
        /// in DAOSettings and cast to IDao, so an object of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        private void EventManipulation(Object c,Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.DAOSettings.ClassN_PMS_EmployeeProgressDAO);
                    // CRUDProcess selects which of the two write calls runs; each passes the whole
                    // dictionary to the DAO and receives the error text through the out parameter
                    // into ExcMessage.
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sInsert)
                    {
                        this.DataSource = _IDAO.UpdateData(this.Hash, out this.ExcMessage);
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sSave)
                    {
                        this.DataSource = _IDAO.InsertData(this.Hash, out this.ExcMessage);
                    }

                    // This check runs even when CRUDProcess matched neither key and no DAO call
                    // was made, in which case the outcome rests on whatever ExcMessage already
                    // held. The comparison is an exact match with string.Empty, so a null
                    // ExcMessage also yields RecordNotSaved and Error.
                    if (this.ExcMessage == string.Empty)
                    {
                        Message = AppSettings.SysMessage.RecordSaved;
                        this.ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = AppSettings.SysMessage.RecordNotSaved;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Load only reads: each matched CRUDProcess key runs one DAO select and sets Success at
        /// once, and the shared check after the chain downgrades that to Error. The
        /// non-input-employees key goes to SelectDataSet, while the other keys go to SelectData.
        /// </summary>
        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.DAOSettings.ClassN_PMS_EmployeeProgressDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.GetTmpEmployeeGoalBySemesterModel)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.GetTmpEmployeeGoalAllocatedCompletionByGoalIdModel)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getNonInputEmployees)
                    {
                        this.DataSource = _IDAO.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getObjAccomplished)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        // A -99 in the first column of the first row is the DAO's alert marker,
                        // not data. The check reads Rows[0] only when a table with at least one
                        // row came back.
                        if (this.DataSource is DataTable && ((DataTable)this.DataSource).Rows.Count > 0 && ValueConverter.Int(((DataTable)this.DataSource).Rows[0].ItemArray[0]) == -99)
                        {
                            this.ResultType = Enums.Result.Alert;
                        }
                        else
                        {
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getNonInputEmployees)
                    {
                        this.DataSource = _IDAO.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.getGoalAllocatedByEmp)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sCalculatePointToAchieve)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.PMS_ModelSettings.sCalculateScore)
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == StringTable.ResolveString(144046425))
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == StringTable.ResolveString(144033302))
                    {
                        this.DataSource = _IDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }


                    // This runs after the whole chain so that a reported DAO error overrides the
                    // Success just set. When no key matched, no query ran and the test applies to
                    // whatever ExcMessage held before. Message is written only on error, so a
                    // successful load leaves Message as it was.
                    if (!(ValueConverter.IsEmpty(this.ExcMessage)))
                    {
                        Message = AppSettings.SysMessage.UnknownError;
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete handles only the sDelete key; any other CRUDProcess value, a non-SELECT operation
        /// or a non-dictionary argument changes nothing.
        /// </summary>
        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.Operation]) == AppSettings.Operation.SELECT)
                {
                    EasyPay.Model.DAO.IDao _IDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(AppSettings.DAOSettings.ClassN_PMS_EmployeeProgressDAO);
                    if (ValueConverter.Str(this.Hash[AppSettings.ModelSettings.CRUDProcess]) == AppSettings.ModelSettings.sDelete)
                    {
                        this.DataSource = _IDAO.DeleteData(this.Hash, out this.ExcMessage);
                        // DeleteData's return value is checked before ExcMessage. A value of -99
                        // reports Alert with CannotDeleteGoal and returns without looking at
                        // ExcMessage at all. For example, a return of -99 gives Alert, while a
                        // return of 1 with an empty ExcMessage gives Success and RecordDeleted.
                        if (ValueConverter.Int(this.DataSource) == -99)
                        {
                            this.Message = AppSettings.SysMessage.CannotDeleteGoal;
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }
                        // The same exact comparison with string.Empty as in the write path
                        // applies, so any non-empty or null ExcMessage reports RecordNotDeleted
                        // and Error.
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
                }
            }
        }
        #endregion
    }
}
