/*
 * Maintains training priority schemes through the PriorityScheme DAO, with each request arriving
 * as a HybridDictionary that becomes the shared Hash. Save, Create and Update all call
 * NewSaveMethods, which in mode "I" inserts or updates a scheme and writes an audit entry of type
 * Priority_Scheme when ExcMessage comes back empty. Load selects through the DAO for the query and
 * load actions, or in enquiry mode reads a TblCourse by PID through the NHibernate session. Delete
 * deletes only after CheckRecordExist returns false, and otherwise reports TS_DELETE_FAIL.
 */
#region using;

using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NHibernate;
using EasyPayDomain;
using System.Collections.Specialized;
using EasyPay;
using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;
using EasyPay.Controller;

#endregion

namespace EasyPay.Model
{
	/// <summary>
	/// Explicit IModel members make this model reachable only through an IModel reference.
	/// </summary>
	public class M_TrainingPriorityScheme : ModelBase,IModel
	{
		#region Global Variables

		#endregion

		#region Default Constructor

		public M_TrainingPriorityScheme()
		{

		}

		#endregion

		#region IModel Members

        /// <summary>
        /// Each entry point differs only in the CRUDMode, OverWrite, Save or Update, which ends up
        /// in the audit entry.
        /// </summary>
        void IModel.Save(Object pObj)
        {
            NewSaveMethods(pObj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(Object pObj)
        {
            NewSaveMethods(pObj, Enums.CRUDMode.Save);
        }

        void IModel.Update(Object pObj)
        {
            NewSaveMethods(pObj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Fills a TblCourse from the Coursecode, Coursename and Coursedetails keys in Hash plus
        /// the user's company; CoursePid is taken from the PID only when IsUpdate is true.
        /// </summary>
        private Object GetMapping(Object pObj, Boolean IsUpdate = false)
        {
            //do your mapping in this method
            if (pObj is TblCourse)
            {
                TblCourse o = (TblCourse)pObj;

                if (IsUpdate)
                {
                    o.CoursePid = ValueConverter.Int(Hash[Constants.PID]);
                }

                o.Coursecode=ValueConverter.Str(Hash["Coursecode"]);
                o.Coursename = ValueConverter.Str(Hash["Coursename"]);
                o.Coursedetails = ValueConverter.Str(Hash["Coursedetails"]);
                o.CompanyFid = Users.CompanyID;
            }

            return pObj;
        }

        /// <summary>
        /// Nothing happens unless pObj is a HybridDictionary with Mode "I" and the action is create
        /// or update.
        /// </summary>
        void NewSaveMethods(Object pObj, Enums.CRUDMode enumMode)
        {
            if (pObj is HybridDictionary)
            {

                Hash = (HybridDictionary)pObj;

                if (ValueConverter.Str(Hash["Mode"]) == "I")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("PriorityScheme");

                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_CREATE)
                    {
                        DataSource = dao.InsertData(Hash, out ExcMessage);

                        // An insert result of -99 skips all of the following, so Message and
                        // ResultType are not set and DataSource keeps -99.
                        if (ValueConverter.Int(DataSource) != -99)
                        {
                            if (ExcMessage == String.Empty)
                            {
                                Message = Constants.SAVE_R_SUCCESS;
                                ResultType = Enums.Result.Success;
                                // The audit text is the AUDIT_NOMINATION_REASON prefix joined with
                                // SchemeDesc, and the id is the insert result held in DataSource.
                                AuditController.WriteAudit(
                                ValueConverter.Str(DataSource),
                                ValueConverter.Str(Hash["UserPID"]),
                                Constants.AUDIT_NOMINATION_REASON + ValueConverter.Str(Hash["SchemeDesc"]),
                                null,
                                enumMode,
                                AuditController.AuditTypes.Priority_Scheme);
                            }
                            else
                            {
                                Message = Constants.ERROR_OCCURRED;
                                ResultType = Enums.Result.Error;
                            }
                        }
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_UPDATE)
                    {
                        // Update checks only ExcMessage, and its audit uses the PID from Hash as
                        // the record id.
                        DataSource = dao.UpdateData(Hash, out ExcMessage);

                        if (ExcMessage == String.Empty)
                        {
                            Message = Constants.SAVE_R_SUCCESS;
                            ResultType = Enums.Result.Success;
                            AuditController.WriteAudit(
                            ValueConverter.Str(Hash[Constants.PID]),
                            ValueConverter.Str(Hash["UserPID"]),
                            Constants.AUDIT_NOMINATION_REASON + ValueConverter.Str(Hash["SchemeDesc"]),
                            null,
                            enumMode,
                            AuditController.AuditTypes.Priority_Scheme);
                        }
                        else
                        {
                            Message = Constants.ERROR_OCCURRED;
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(Object pObj)
        {
            if (pObj is HybridDictionary)
            {

                Hash = (HybridDictionary)pObj;

                if (ValueConverter.Str(Hash["Mode"]) == "I")
                {

                    IDao dao = (IDao)ObjectFactory.CreateObject("PriorityScheme");

                    // These are independent ifs, but only one can match a given action, so at most
                    // one SelectData call runs per request.
                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD_QUERY)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Error text from the select replaces Success with Error. When no action
                    // matched, this reads ExcMessage as left earlier.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_OCCURRED;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["Mode"]) == Constants.MODE_ENQUIRY && ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD)
                {
                    // Reads a TblCourse by PID straight from the NHibernate session and evicts it,
                    // so later changes to the returned object are not flushed by that session.
                    ISession session = NHibernateHttpModule.CurrentSession;

                    TblCourse obj = new TblCourse();
                    try
                    {
                        session.Load(obj, ValueConverter.Int(Hash[Constants.PID]));
                        DataSource = obj;
                        session.Evict(obj);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // show error message;
                        Message = Constants.ERROR_OCCURRED;
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object pObj)
        {
            if (pObj is HybridDictionary)
            {
                Hash = (HybridDictionary)pObj;

                if (ValueConverter.Str(Hash["Mode"]) == "I")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("PriorityScheme");

                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_DELETE)
                    {

                        // Deletion goes ahead only when CheckRecordExist returns false for the
                        // same Hash.
                        if (!dao.CheckRecordExist(Hash, out ExcMessage))
                        {
                            DataSource = dao.DeleteData(Hash, out ExcMessage);

                            if (ExcMessage == String.Empty)
                            {
                                Message = Constants.SAVE_D_SUCCESS;
                                ResultType = Enums.Result.Success;
                                // The audit for a delete records just the PID and the Delete mode,
                                // with empty user and text.
                                AuditController.WriteAudit(
                                ValueConverter.Str(Hash[Constants.PID]),
                                String.Empty,
                                String.Empty,
                                null,
                                Enums.CRUDMode.Delete,
                                AuditController.AuditTypes.Priority_Scheme);
                            }
                            else
                            {
                                Message = Constants.ERROR_OCCURRED;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // A blocked delete sets TS_DELETE_FAIL as the message but still
                            // reports a Success result type, so callers must look at Message to
                            // see the refusal.
                            Message = Constants.TS_DELETE_FAIL;
                            ResultType = Enums.Result.Success;
                        }

                    }
                }
            }
        }

       #endregion
    }
}
