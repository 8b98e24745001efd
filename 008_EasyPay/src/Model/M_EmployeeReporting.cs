/*
 * Routes employee-reporting requests, passed in as a HybridDictionary, to a DAO that ObjectFactory
 * creates by name. The outcome goes into the inherited Hash, DataSource, Message, ExcMessage and
 * ResultType members. The three IModel write entry points differ only in the CRUD mode they stamp
 * into the dictionary. The private Save then picks a branch from the dictionary's vkFunction
 * entry. Load sends every recognised function to the same DAO's SelectData. Delete removes a
 * record only when the DAO's existence check returns false.
 */
using System;
using System.Collections.Specialized;

using System.IO;
using System.Web;
using System.Data.SqlClient;


using System.Net.Mail;

using EasyPay.Model;
using EasyPay.Model.DAO;
using EasyPay.Core;

using System.Web.UI;

using System.Web.Caching;

using System.Web.Security;

using System.Resources;

using NHibernate;
using EasyPayDomain;



namespace EasyPay.Model
{
    /// <summary>
    /// Each IModel call replaces Hash with the caller's dictionary, so an instance only reflects
    /// the most recent request.
    /// </summary>
    public class M_EmployeeReporting : ModelBase, IModel
    {

        #region [ Constructor function Block ]

        public M_EmployeeReporting()
        {
        }

        #endregion

        #region [ Exposed Functions (Save,Update) ]



        /// <summary>
        /// Save, Create and Update map to the modes OverWrite, Save and Update. The mode is written
        /// into the dictionary that the DAO receives.
        /// </summary>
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

        private object ViewModelToDomainObject(object c, bool bView)
        {

            return c;
        }
        #endregion


        #region [ Private functions (called by model functions) ]

        /// <summary>
        /// Adds the CRUD mode to the caller's own dictionary. Which DAO call runs is chosen by the
        /// vkFunction entry, not by VSaveMode, so a Create carrying the update function still takes
        /// the update branch. Requests whose vkModule is not the view-model marker only get Hash
        /// and the mode set.
        /// </summary>
        private void Save(object c, Enums.CRUDMode VSaveMode)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                this.Hash[VKey.vKCRUDMode] = VSaveMode;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {

                    EasyPay.Model.DAO.IDao vDAO;

                    vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReporting");

                    // For an update, a true CheckRecordExist means the reporting type code is
                    // already taken. The method then stops with an Alert, before the password
                    // check and before any write.
                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionUpdate)
                    {
                        if (vDAO.CheckRecordExist(this.Hash, out this.ExcMessage))
                        {
                            this.Message = "The given Reporting Type code already exists. Please give a different Reporting Type code.";

                            this.ExcMessage = "The given Reporting Type code already exists. Please give a different Reporting Type code.";
                            this.ResultType = Enums.Result.Alert;
                            return;
                        }

                        // The password and confirmation entries go through the shared policy
                        // check. On failure the text in Users.ChangePwdReason becomes both Message
                        // and ExcMessage, the result is Error, and the update is skipped.
                        String randomPassword = ValueConverter.Str(this.Hash[VKey.vKUserPassword]);
                        String ConfirmrandomPassword = ValueConverter.Str(this.Hash[VKey.vKConfirmPassword]);
                        if (CheckPasswordPolicy.FailedPasswordPolicyCheck(randomPassword, ConfirmrandomPassword))
                        {
                            this.ExcMessage = Users.ChangePwdReason;
                            this.ResultType = Enums.Result.Error;
                            this.Message = this.ExcMessage;
                            return;
                        }
                        // Success is set even if UpdateData filled ExcMessage. The shared check
                        // after the branches turns a non-empty message into Error.
                        this.DataSource = vDAO.UpdateData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionSave)
                    {

                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridReportEmployee)
                    {
                        // Audits run only when ExcMessage is exactly string.Empty after the
                        // insert. They write one entry per comma-separated id in vKEmployePid, so
                        // "12,15" gives two entries, for 12 and 15. A value that converts to an
                        // empty string still splits into one empty part and gives one audit call.
                        this.DataSource = vDAO.InsertData(this.Hash, out this.ExcMessage);

                        if (this.ExcMessage == string.Empty)
                        {
                            string resultlogs = ValueConverter.Str(this.Hash[VKey.vKEmployePid]);
                            string[] parts = resultlogs.Split(',');

                            for (int i = 0; i < parts.Length; i++)
                            {
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(parts[i]), "Employee Reporting", "Employee Reporting", null, VSaveMode, AuditController.AuditTypes.Employee_Reporting, string.Empty, "Employee Reporting for employee - " + ValueConverter.Str(parts[i]));
                            }
                        }
                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionDeleteGridReportEmployee)
                    {
                        // Removing grid rows goes through UpdateData. Success is set only for an
                        // empty ExcMessage; a non-empty one is turned into Error by the check
                        // below.
                        this.DataSource = vDAO.UpdateData(this.Hash, out this.ExcMessage);
                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                        }
                    }


                    // Shared by every branch above, but not reached after the early Alert or Error
                    // returns. Any DAO message replaces Message with the generic exception text
                    // and overrides the Success set in the branch.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;
                    }


                }

            }

        }

        /// <summary>
        /// Each recognised function calls SelectData with the whole dictionary, so the vkFunction
        /// entry inside it is the only thing that differs between branches. An unrecognised
        /// function leaves DataSource and ResultType as they were, but the error check still runs.
        /// </summary>
        void IModel.Load(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel)
                {
                    EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReporting");

                    if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionget)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGetAddForm)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionReportType)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionEmployeeMaster)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;

                    }

                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionCompanyRights)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);

                        this.ResultType = Enums.Result.Success;

                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionGetEmployeeReportingView)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vKFunctionGridReportEmployee)
                    {
                        this.DataSource = vDAO.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }



                    // A DAO message turns the result into Error, even though each branch set
                    // Success.
                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = VMessage.VMExcep;
                        this.ResultType = Enums.Result.Error;

                    }

                }
            }
        }

        void IModel.Delete(object c)
        {
            if ((c is HybridDictionary))
            {

                this.Hash = (HybridDictionary)c;

                EasyPay.Model.DAO.IDao vDAO = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject("M_EmployeeReporting");

                if ((ValueConverter.Str(this.Hash[VKey.vkModule]) == VKey.vKViewModel) && (ValueConverter.Str(this.Hash[VKey.vkFunction]) == VKey.vkFunctionDelete))
                {

                    // The mode is forced to Update before the existence check, so CheckRecordExist
                    // always sees Update here, whatever mode the caller had set.
                    this.Hash[VKey.vKCRUDMode] = Enums.CRUDMode.Update;

                    // Deletion proceeds only when the DAO reports false. True skips to the
                    // VMActiveRecord Alert at the end.
                    if (!vDAO.CheckRecordExist(this.Hash, out this.ExcMessage))
                    {
                        this.DataSource = vDAO.DeleteData(this.Hash, out this.ExcMessage);

                        if (this.ExcMessage == string.Empty)
                        {
                            this.ResultType = Enums.Result.Success;
                            this.Message = VMessage.VMDelete;

                            this.ExcMessage = string.Empty;

                            // The audit entry, keyed by the vKcommonCode value, is written only
                            // after a delete whose ExcMessage is empty.
                            AuditController.WriteAudit(ValueConverter.Str(this.Hash[VKey.vKcommonCode]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Employee_Reporting);

                            return;


                        }
                        // A non-empty DAO message after DeleteData ends in Error with the generic
                        // text, and ExcMessage keeps the DAO's own message.
                        this.ResultType = Enums.Result.Error;
                        this.Message = VMessage.VMExcep;
                        return;

                    }

                    this.Message = VMessage.VMActiveRecord;
                    this.ResultType = Enums.Result.Alert;

                }

            }

        }

        #endregion

    }
}
