/*
 * Handles the employee appraisal form as it is saved, submitted, approved, weighted and reopened.
 * It passes a HybridDictionary to the form-display DAO and records the outcome in DataSource,
 * Message and ResultType. Each entry point returns without effect unless its argument is a
 * HybridDictionary whose page request mode is the server mode. Submitting a form, and reopening a
 * manager rating after the first session, first pass the dictionary through
 * WorkflowRecords.EmployeeAppraisalWorkflow and then set the client mode again before the update.
 * Load chooses SelectData or SelectDataSet by mode. Delete removes either a whole record after a
 * usage check or a single appraisal line.
 */
using System.Collections.Specialized;
using System.Web;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// Model behind the appraisal form screens. Hash holds the caller's dictionary until a workflow
    /// branch replaces it with the dictionary the workflow call returns.
    /// </summary>
    public class M_PMS_AppraisalFormDisplay : ModelBase, IModel
    {
        #region IModel Members

        public M_PMS_AppraisalFormDisplay()
        {

        }

        /// <summary>
        /// SaveObject does not read the CRUDMode it receives, so Save, Create and Update behave the
        /// same. Only the client parameter key picks the operation.
        /// </summary>
        void IModel.Save(object c)
        {
            SaveObject(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            SaveObject(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            SaveObject(c, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Returns the argument unchanged, whatever the value of isPkey.
        /// </summary>
        private object CopyObject(object c, bool isPkey)
        {
            return c;
        }
        private void SaveObject(object c, Enums.CRUDMode action)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDisplay);

                    // The generic success text is set before branching. The submit, manage,
                    // approve, reopen and rating-point branches replace it, and the error path at
                    // the end overwrites it. A mode that sets no text of its own keeps this one on
                    // success.
                    Message = "Data saved successfully.";
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CreateNew)
                    {
                        Hash[Enums.PageConstant.ClientParameter_Key] = Enums.PageConstant.Client_Mode_CreateNew;
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Update)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_SubmitAppraisalForm)
                    {
                        // Manage Form WorkFlow Start
                        Hash = Core.WorkflowRecords.EmployeeAppraisalWorkflow(Hash);

                        // From here on, Hash is the dictionary returned by the workflow call.
                        // Setting its client key to ManageFormMS means UpdateData receives the
                        // same mode as the ManageFormMS branch below.
                        Hash[Enums.PageConstant.ClientParameter_Key] = Enums.PageConstant.Client_Mode_ManageFormMS;
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);

                        // Set after UpdateData runs. If ExcMessage is not empty, the error text at
                        // the end replaces it.
                        Message = "Appraisal form submitted successfully.";
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ManageFormMS)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        Message = "Appraisal form updated successfully.";
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_RawPoint)
                    {
                        // The raw point, update appraisal and the two line modes set no message of
                        // their own, so on success they report the generic save text.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ApproveAppraisal)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        Message = "Appraisal form approved successfully.";
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_UpdateAppraisal)
                    {
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_AddnewAppraisalLine)
                    {
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_UpdateAppraisalLine)
                    {
                        // Both the add-line and the update-line modes call InsertData. The DAO
                        // receives them with different values under the client key.
                        this.DataSource = mDataAccess.InsertData(Hash, out ExcMessage);
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Weightage)
                    {
                        // The Success set here is overridden to Error at the end if the update
                        // leaves a message in ExcMessage.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ReOpenRating)
                    {
                        // Manage Form WorkFlow Start
                        if (ValueConverter.Int(Hash[Enums.PageConstant.Assessment_AppraisalSessionPid_Key]) != 1)// if session is not first assessment
                        {
                            // The workflow runs only when the session id is not 1 and the reopen
                            // group equals the text of the Manager enum name. For example, session
                            // 2 with group "Manager" goes through the workflow. Session 1, or
                            // session 2 with any other group, goes straight to UpdateData with the
                            // dictionary unchanged.
                            if (ValueConverter.Str(Hash[Enums.PageConstant.Assessment_ReOpenRatingGroup_Key]) == Enums.AppraisalRaterGroup.Manager.ToString())
                            {
                                // Manage Form WorkFlow Start
                                Hash = Core.WorkflowRecords.EmployeeAppraisalWorkflow(Hash);
                                // Sets the client key back to ReOpenRating on the returned
                                // dictionary, so the update below runs in reopen mode whatever the
                                // workflow left under that key.
                                Hash[Enums.PageConstant.ClientParameter_Key] = Enums.PageConstant.Client_Mode_ReOpenRating;
                            }
                        }
                        // Every reopen ends in this single update, whether or not the workflow
                        // step ran.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        Message = "Appraisal form successfully reopened.";
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_UpdateRatingPoint)
                    {
                        // Rating-point updates report the same approval text as ApproveAppraisal.
                        this.DataSource = mDataAccess.UpdateData(Hash, out ExcMessage);
                        Message = "Appraisal form approved successfully.";
                    }
                    // Success is judged only by ExcMessage being exactly string.Empty after
                    // whichever DAO call ran.
                    if (ExcMessage == string.Empty)
                    {
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        Message = "Error occurred during data saving.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }

                }
            }

        }

        /// <summary>
        /// DataDetails, SupervisorGoList, ManagerGoList, FetchRating and GetKPIFormHeaderExist call
        /// SelectDataSet; every other listed mode calls SelectData. Code reading DataSource must
        /// expect the shape that matches the mode.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDisplay);

                    // Retrieve Record
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Exisit)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DataDetails)
                    {
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Supervisor)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_SupervisorGoList)
                    {
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Manager)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_HRManager)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_ManagerGoList)
                    {
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_Assessment)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_FetchRating)
                    {
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_FetchWeightage)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_WeightageValidate)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_FetchKPIBonusPoint)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_GetKPIFormHeader)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_GetKPIFormHeaderExist)
                    {
                        DataSource = mDataAccess.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_GetAppraisalRawPoint)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_CheckFormStatus)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_SelfRatingScoreSummary)
                    {
                        DataSource = mDataAccess.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // Message is written only on error. A mode outside the list runs no query and
                    // leaves DataSource as it was.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error occurred during data retrieval.[MODEL]";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// DeleteRecord checks usage before deleting. DeleteAppraisalline deletes at once.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[Enums.PageConstant.PageRequestMode_Key]) == Enums.PageConstant.Server_Mode)
                {
                    EasyPay.Model.DAO.IDao mDataAccess = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Enums.FactoryNames.DAO_PMS_AppraisalFormDisplay);


                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DeleteRecord)
                    {
                        // The result of CheckRecordExist passes through ValueConverter.Bool, and
                        // only false lets the delete run. Otherwise Alert is reported and nothing
                        // is removed.
                        if (ValueConverter.Bool(mDataAccess.CheckRecordExist(Hash, out ExcMessage)) == false)
                        {
                            this.DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Data successfully removed.";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = "Error occurred during data deleting.";
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = "Data is in-used, Unable to remove.";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    // This is a separate if, not an else-if. Both tests read the same client key
                    // and the first branch does not change it, so at most one of the two runs.
                    if (ValueConverter.Str(Hash[Enums.PageConstant.ClientParameter_Key]) == Enums.PageConstant.Client_Mode_DeleteAppraisalline)
                    {
                        // Appraisal lines are removed without a usage check.
                        DataSource = mDataAccess.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Data successfully removed.";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error occurred during data deleting.";
                            ResultType = Enums.Result.Error;
                        }

                    }
                }
            }
        }
        #endregion
    }
}
