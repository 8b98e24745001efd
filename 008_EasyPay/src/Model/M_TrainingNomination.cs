/*
 * Handles training nomination requests passed in as a HybridDictionary, which is kept in the
 * shared Hash, and reports back through Message, ResultType, ExcMessage and DataSource. Save,
 * Create and Update all go to NewSaveMethods. In mode "I" with the create action, that method runs
 * a workflow configuration step, inserts through the TransNomination DAO and, for an active
 * submitted nomination, sends a mail. In mode "I", three update actions write through the same DAO
 * instead. Load picks a select call from the action name, or in enquiry mode reads one TblCourse
 * by PID through the NHibernate session. Delete removes a nomination or manager comment and turns
 * the DAO's error text into a result.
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
using System.Linq;
using EasyPay.Core;
using EasyPay.Controller;

#endregion

namespace EasyPay.Model
{
	/// <summary>
	/// Every entry point is an explicit IModel member, so callers reach this model only through an
	/// IModel reference.
	/// </summary>
	public class M_TrainingNomination : ModelBase,IModel
	{
		#region Global Variables

		#endregion

		#region Default Constructor

		public M_TrainingNomination()
		{

		}

		#endregion

		#region IModel Members

        /// <summary>
        /// Save, Create and Update differ only in the CRUDMode they hand to NewSaveMethods:
        /// OverWrite, Save and Update respectively.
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
        /// Copies Coursecode, Coursename and Coursedetails from Hash onto a TblCourse and stamps
        /// the current user's company. The PID from Hash becomes CoursePid only when IsUpdate is
        /// true, and any other object type comes back untouched. Hash must already hold the
        /// request, which the entry points assign.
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
        /// Does nothing unless pObj is a HybridDictionary whose Mode is "I". The outcome is left in
        /// Message and ResultType rather than returned.
        /// </summary>
        void NewSaveMethods(Object pObj, Enums.CRUDMode enumMode)
        {

            if (pObj is HybridDictionary)
            {
                Int32 returnValue = 0;

                Hash = (HybridDictionary)pObj;
                if (ValueConverter.Str(Hash["Mode"]) == "I")
                {
                    // The DAO is resolved by name through ObjectFactory; TransNomination is the
                    // key every nomination read, write and delete in this class uses.
                    IDao dao = (IDao)ObjectFactory.CreateObject("TransNomination");
                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_CREATE)
                    {
                        
                        if (ValueConverter.Str(Hash["Mode"]).ToLower() == "e")
                        {
                            // The workflow helper's return value replaces Hash, so every later
                            // read, including myReturnValue, Submit and myActive, comes from the
                            // returned dictionary.
                            Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        }

                        // A myReturnValue of 1 stops the save before any insert and gives an Alert
                        // result. For example, with Mode "I" and no myReturnMsg key, the fixed
                        // missing-configuration text is shown.
                        if (ValueConverter.Int(Hash["myReturnValue"]) == 1)
                        {
                            if (ValueConverter.Str(Hash["Mode"]) == "E")
                            {
                                Message = ValueConverter.Str(Hash["myReturnMsg"]);
                            }
                            else if (Hash.Contains("myReturnMsg"))
                            {
                                Message = ValueConverter.Str(Hash["myReturnMsg"]);
                            }
                            else
                            {
                                Message = "Missing Workflow configuration for this training code. Manual Nomination save failed. ";
                            }
                            ResultType = Enums.Result.Alert;
                            return;
                        }

                        returnValue = 0;
                        // The create action is written back so that the dictionary passed to
                        // InsertData carries it, whatever the workflow step left in Hash.
                        Hash[Constants.ACTION] = Constants.ACTION_CREATE;

                        returnValue = dao.InsertData(Hash, out ExcMessage);
                        // Failure needs both a non-positive return and error text. A return of 0
                        // with an empty ExcMessage still reaches Success, but then skips the mail
                        // step, which needs a positive return.
                        if (returnValue <= 0 && !ValueConverter.IsEmpty(ExcMessage))
                        {
                            Message = Constants.ERROR_OCCURRED;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        // Success is set unless InsertData reported an error. Message keeps its
                        // earlier value unless the mail step below runs.
                        ResultType = Enums.Result.Success;

                        // Mail goes out only for a positive insert result when both Submit and
                        // myActive convert to true.
                        if (returnValue > 0 && ValueConverter.Bool(Hash["Submit"]) && ValueConverter.Bool(Hash["myActive"]))
                        {

                            // The approval status is set to N in Hash before Hash is handed to
                            // SendEmail.
                            Hash["myApproveStatus"] = "N";
                            bool result = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (!result)
                            {
                                // Here the insert has already returned a positive value. Both
                                // Message and ExcMessage get the prefixed mail error, and the
                                // result becomes Error.
                                Message = "Error in sending email" + ExcMessage;
                                ExcMessage = "Error in sending email" + ExcMessage;
                                ResultType = Enums.Result.Error;
                                return;
                            }
                            else
                            {
                                Message = "Record Saved Successfully and nomination sent for manager's approval.";
                                ResultType = Enums.Result.Success;
                                return;
                            }
                        }
                    }
                    else
                    {
                        // These branches differ only in which action names they accept; each
                        // passes Hash, action included, to UpdateData.
                        if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_UPDATE)
                        {
                            dao.UpdateData(Hash, out ExcMessage);
                        }
                        else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_UPDATE_MGR_APPROVAL_CMNTS || ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_UPDATE_MGR_SELF_EMAIL)
                        {
                            dao.UpdateData(Hash, out ExcMessage);
                        }
                        else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_UPDATE_HOD_APPROVAL_CMNTS)
                        {
                            dao.UpdateData(Hash, out ExcMessage);
                        }

                        // Success needs ExcMessage to equal String.Empty exactly, so a null value
                        // counts as an error. For an action outside the three above, no update
                        // runs and this test reads whatever ExcMessage already held.
                        if (ExcMessage == String.Empty)
                        {
                            Message = Constants.SAVE_R_SUCCESS;
                            ResultType = Enums.Result.Success;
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

        /// <summary>
        /// Fills DataSource for the action named in Hash. In mode "I", each recognised action makes
        /// one DAO select: SelectDataSet for the comment, division and department actions, and
        /// SelectData for the rest.
        /// </summary>
        void IModel.Load(Object pObj)
        {
            if (pObj is HybridDictionary)
            {

                Hash = (HybridDictionary)pObj;
                
                if (ValueConverter.Str(Hash["Mode"]) =="I")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TransNomination");

                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD_QUERY)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_EMP_DETAIL)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD_NOMINATION)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD_MGR_STATUS_NOMINATION)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_SHOW_HOD_COMMENTS)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_SHOW_SELF_COMMENTS)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_SHOW_MGR_COMMENTS)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_DIVISION_NAME)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_DEPARTMENT_NAME)
                    {
                        DataSource = dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_RECORD_NOTIFY)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_CRITERIA)
                    {
                        DataSource = dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    
                    // Each branch sets Success first, and error text from the select then turns it
                    // into Error with the generic message. With an unmatched action no select
                    // runs, and this test sees ExcMessage as it was left earlier.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.ERROR_OCCURRED;
                        ResultType = Enums.Result.Error;
                    }
                }
                else if (ValueConverter.Str(Hash["Mode"]) == Constants.MODE_ENQUIRY && ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_LOAD)
                {
                    // Enquiry mode with the load action bypasses the DAO and reads the course
                    // through the session that NHibernateHttpModule exposes.
                    ISession session = NHibernateHttpModule.CurrentSession;

                    TblCourse obj = new TblCourse();
                    try
                    {
                        // Loads the state of the TblCourse whose id is the PID from Hash into obj;
                        // any failure surfaces as an exception caught below.
                        session.Load(obj, ValueConverter.Int(Hash[Constants.PID]));
                        DataSource = obj;
                        // Evicting detaches obj from the session, so later edits to the object in
                        // DataSource are not tracked or flushed by that session.
                        session.Evict(obj);
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        // show error message;
                        Message = Constants.ERROR_OCCURRED;
                        // ExcMessage keeps the exception text plus the inner exception's message
                        // on a new line, while Message shows only the generic error.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : String.Empty);
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// In mode "I", the delete and manager-comment-delete actions both pass Hash to the same
        /// DeleteData call.
        /// </summary>
        void IModel.Delete(Object pObj)
        {
            if (pObj is HybridDictionary)
            {
                Hash = (HybridDictionary)pObj;
                
                if (ValueConverter.Str(Hash["Mode"]) == "I")
                {
                    IDao dao = (IDao)ObjectFactory.CreateObject("TransNomination");

                    if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_DELETE)
                    {
                        dao.DeleteData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Constants.ACTION]) == Constants.ACTION_DELETE_MGR_CMNT)
                    {
                        dao.DeleteData(Hash, out ExcMessage);
                    }
                }

                // This check sits outside the mode test. It therefore also runs when Mode is not
                // "I" or the action matches neither branch, using ExcMessage as it already stood.
                if (ExcMessage == String.Empty)
                {
                    Message = Constants.C_SAVE_D_SUCCESS;
                    ResultType = Enums.Result.Success;
                }
                else
                {
                    Message = Constants.ERROR_OCCURRED;
                    ResultType = Enums.Result.Error;
                }
            }
        }

       #endregion
    }
}
