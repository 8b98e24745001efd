/*
 * Handles employee confirmation requests through the IModel interface. Save, Create and Update all
 * route to one private worker, while Load reads records and Delete removes them. Each entry point
 * takes a HybridDictionary of request values, keeps it in the inherited Hash, and branches on its
 * NewOrEdit and SaveMode entries. Work is handed to a DAO from ObjectFactory and to
 * WorkflowRecords, which checks approval configuration and sends emails. No call returns a value:
 * callers must read the inherited Message, ExcMessage, ResultType and DataSource members
 * afterwards, and a request whose NewOrEdit is not New does nothing.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using EasyPay.Model.DAO;
using EasyPay.Core;

namespace EasyPay.Model
{
    /// <summary>
    /// TYPE: CLASS
    /// NAME: M_Employee_Confirmation
    /// DEFINITION: Implements Methods To Create/Delete/Update/Select Employee Confirmation Information 
    /// </summary>
    public class M_Employee_Confirmation : ModelBase, IModel
    {
        #region InterFace IModel Implements

        #region Public / Sealed Methods

        /// <summary>
        /// Save passes OverWrite, Create passes Save and Update passes Update, but the worker never
        /// reads its mode argument, so all three behave identically for the same dictionary.
        /// </summary>
        void IModel.Save(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pObjDictionary)
        {
            mniSave_Update_Records(pObjDictionary, Enums.CRUDMode.Update);
        }

        private object mniSave_Update_Records(object pObjDictionary, bool pBlnUpdateField)
        {
            return pObjDictionary;
        }
        /// <summary>
        /// A non-dictionary input, or a NewOrEdit other than New, leaves every result member as it
        /// was. SaveMode Confirmation handles a first-level submission. UpdateConfirmation or
        /// UpdationConfirmation, compared after lower-casing the request value, handle later
        /// approval steps. Any other SaveMode does nothing.
        /// </summary>
        private void mniSave_Update_Records(object pObjDictionary, Enums.CRUDMode pEnumMode)
        {
            if (pObjDictionary is HybridDictionary)
            {
                // Until Hash is replaced by a WorkflowRecords result, every write below goes into
                // the caller's own dictionary instance.
                Hash = (HybridDictionary)pObjDictionary;
                var objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.EmployeeModificationDao);
                if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
                {
                    int RowsAffected = 0;
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.Confirmation))
                    {
                        // ConfigKey is placed in the dictionary before the workflow call receives
                        // it. The dictionary the call returns replaces Hash, so every later read
                        // and the DAO update use the returned values.
                        Hash[PayConstants.ConfigKey] = ConfigKeyConstants.EmployeeModificationConfigKey;
                        Hash = WorkflowRecords.UpdateWorkflowConfigRecords(Hash);
                        // An Alert of 1 stops the request before any DAO write. The message comes
                        // from the Message entry when ExMessage equals ConfigurationMsg or when a
                        // Message entry exists; otherwise the general configuration message is
                        // used.
                        if (ValueConverter.Int(Hash[PayConstants.Alert]) == 1)
                        {
                            if (ValueConverter.Str(Hash[PayConstants.ExMessage]) == PayConstants.ConfigurationMsg)
                            {
                                Message = ValueConverter.Str(Hash[PayConstants.Message]);
                            }
                            else
                            {
                                 if (Hash.Contains(PayConstants.Message))
                                 {
                                     Message = ValueConverter.Str(Hash[PayConstants.Message]);
                                 }
                                 else { Message = PayConstants.GenereralConfigurationMsg; }
                                 
                            }
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        RowsAffected = 0;

                        // ConfigKey and SaveMode are written again after the workflow call, so
                        // UpdateData receives these values whatever the returned dictionary held.
                        Hash[PayConstants.ConfigKey] = ConfigKeyConstants.EmployeeModificationConfigKey;
                        Hash[PayConstants.SaveMode] = PayConstants.Confirmation;
                        // UpdateData reports failure through ExcMessage. A non-blank text ends the
                        // call as Error before any email is attempted.
                        RowsAffected = objDao.UpdateData(Hash, out ExcMessage);
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        ResultType = Enums.Result.Success;

                        // An email goes out only when at least one row changed and both the Email
                        // and WorkFlow flags are true. Otherwise the result stays Success and
                        // Message keeps whatever value it already held.
                        if ((RowsAffected > 0) && (ValueConverter.Bool(Hash[PayConstants.Email]) && ValueConverter.Bool(Hash[PayConstants.WorkFlow])))
                        {
                            Hash[PayConstants.ModifiedBy] = StringTable.ResolveString(143319759);
                            Hash[PayConstants.EmailFormat] = EmailTypes.EmpConfirmationFirstApprovalAlert;
                            Hash[PayConstants.LoginName] = ValueConverter.Str(Hash[PayConstants.LoginName]);
                            bool email = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            // A failed email turns the result into Error even though UpdateData
                            // has already run. Message and ExcMessage both get the not-sent alert
                            // prefixed to the email step's text.
                            if (email == false)
                            {
                                Message = PayConstants.EmailNotSentAlert + ExcMessage;
                                ExcMessage = PayConstants.EmailNotSentAlert + ExcMessage;
                                ResultType = Enums.Result.Error;

                            }
                            else
                            {
                                Message = PayConstants.EmpListSaved;
                                ResultType = Enums.Result.Success;
                            }
                        }

                    }
                    else if ((ValueConverter.Str(Hash[PayConstants.SaveMode]).ToLower() == PayConstants.UpdateConfirmation) || (ValueConverter.Str(Hash[PayConstants.SaveMode]).ToLower() == PayConstants.UpdationConfirmation))
                    {
                        // Later approval steps route on ExMessage. A match with any of the three
                        // admin constants goes through EmployeeMaker, and any other value goes
                        // through EmployeeChecker. Either result replaces Hash.
                        Hash[PayConstants.ConfigKey] = ConfigKeyConstants.EmployeeModificationConfigKey;
                        if ((ValueConverter.Str(Hash[PayConstants.ExMessage]) == PayConstants.Admin) || (ValueConverter.Str(Hash[PayConstants.ExMessage]) == PayConstants.AdminCaps) || (ValueConverter.Str(Hash[PayConstants.ExMessage]) == PayConstants.Adminsmall))
                        {
                            Hash = WorkflowRecords.EmployeeMaker(Hash);
                        }
                        else
                        {
                            Hash = WorkflowRecords.EmployeeChecker(Hash);
                        }


                        // A value of 1 under this key in the returned dictionary ends the call as
                        // Alert with the approval-modified message, before UpdateData runs.
                        if (ValueConverter.Int(Hash[StringTable.ResolveString(143182830)]) == 1)
                        {
                            Message = PayConstants.ApprovalModifiedMsg;
                            ResultType = Enums.Result.Alert;
                            return;
                        }
                        


                        // Here the ExcMessage check comes after the email block. A failure text
                        // from UpdateData or from the email step ends as Error below. Otherwise
                        // the final Success message there replaces the EmpListSaved text set by a
                        // successful email.
                        RowsAffected = objDao.UpdateData(Hash, out ExcMessage);
                        if ((RowsAffected > 0) && (ValueConverter.Bool(Hash[PayConstants.Email]) && ValueConverter.Bool(Hash[PayConstants.WorkFlow])))
                        {
                            Hash[PayConstants.ModifiedBy] = StringTable.ResolveString(143319759);
                            Hash[PayConstants.EmailFormat] = EmailTypes.EmpConfirmationSecondApprovalLevelAlert;
                            Hash[PayConstants.LoginName] = ValueConverter.Str(Hash[PayConstants.LoginName]);
                            // TblEmployee is overwritten with the integer approval level before
                            // the email call, so later readers of this dictionary no longer see
                            // its earlier value.
                            Hash[PayConstants.TblEmployee] = ValueConverter.Int(Hash[PayConstants.ApprovalLevel]);
                            bool email = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                            if (email == false)
                            {
                                Message = PayConstants.EmailNotSentAlert + ExcMessage;
                                ExcMessage = PayConstants.EmailNotSentAlert + ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                            else
                            {
                                Message = PayConstants.EmpListSaved;
                                ResultType = Enums.Result.Success;
                            }
                        }
                        if (!ValueConverter.IsBlank(ExcMessage))
                        {
                            Message = ExcMessage;
                            ExcMessage = ExcMessage;
                            ResultType = Enums.Result.Error;
                            return;
                        }
                        else
                        {
                            Message = StringTable.ResolveString(146614077);
                            ExcMessage = StringTable.ResolveString(146614077);
                            ResultType = Enums.Result.Success;
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Fills DataSource from the confirmation DAO for three SaveMode values and marks Success.
        /// The configuration branch first works out the user's rights before selecting.
        /// </summary>
        void IModel.Load(object pObjDictionary)
        {
            if (pObjDictionary is HybridDictionary)
            {
                Hash = (HybridDictionary)pObjDictionary;
                var objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.EmployeeModificationDao);
                if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
                {
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == StringTable.ResolveString(144259246)))
                    {

                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == ConfigKeyConstants.EmployeeModificationApprovalConfigKey))
                    {
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // TblEmployee is copied into LoginName, UserName and ApprovalLevel, and
                    // ResultType is set to All, for the users query. SaveMode is switched to the
                    // Configuration value for that query and restored further down.
                    if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == ConfigKeyConstants.EmployeeModificationConfig))
                    {
                        Hash[PayConstants.ResultType] = CommonConstants.All;
                        Hash[PayConstants.LoginName] = Hash[PayConstants.TblEmployee];
                        Hash[PayConstants.UserName] = Hash[PayConstants.TblEmployee];
                        Hash[PayConstants.ApprovalLevel] = Hash[PayConstants.TblEmployee];
                        Hash[PayConstants.SaveMode] = ConfigKeyConstants.EmployeeModificationConfiguration;
                        Hash[PayConstants.ConfigKey] = ConfigKeyConstants.EmployeeModificationConfigKey;
                        var objUserDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.UsersDao);
                        // The users DataSet must hold at least three tables in order (users,
                        // report columns, module-wise masters); with fewer tables, indexing
                        // throws.
                        DataSet ds = objUserDao.SelectDataSet(Hash, out ExcMessage);
                        DataTable usersTbl = ds.Tables[0];
                        DataTable tblReportColumns = ds.Tables[1];
                        DataTable tblModulewiseMasters = ds.Tables[2];

                        DataColumn visibleCol;
                        // Adds an integer MasterId column when the users table lacks one, before
                        // CheckApplicability receives the table.
                        if (!usersTbl.Columns.Contains(PayConstants.MasterId))
                        {
                            visibleCol = new DataColumn(PayConstants.MasterId, typeof(int));
                            usersTbl.Columns.Add(visibleCol);
                        }


                        if (tblModulewiseMasters.Rows.Count > 0)
                        {
                            UtilityRights.CheckApplicability(usersTbl, tblModulewiseMasters.Rows[0]);
                        }
                        DataView dv = usersTbl.DefaultView;
                        // The filter text is the VisibleMastersId prefix followed by the integer
                        // form of ResultType, which was set to All above. ToTable copies only the
                        // matching rows.
                        dv.RowFilter = (PayConstants.VisibleMastersId + ValueConverter.Int(Hash[PayConstants.ResultType]));
                        DataTable dtbl = dv.ToTable();
                        if (dtbl.Rows.Count > 0)
                        {
                            // Only the first filtered row is consulted. Each later match
                            // overwrites ShowInModifed, so View beats Delete, Delete beats Entry
                            // and Entry beats Modify. For example, a row with both Modify and View
                            // set to 1 ends with ShowInView.
                            if ((ValueConverter.Int(dtbl.Rows[0][PayConstants.ShowInModify]) == 1))
                            {
                                Hash[PayConstants.ShowInModifed] = PayConstants.ShowInModify;
                            }
                            if ((ValueConverter.Int(dtbl.Rows[0][PayConstants.ShowInEntry]) == 1))
                            {
                                Hash[PayConstants.ShowInModifed] = PayConstants.ShowInEntry;
                            }
                            if ((ValueConverter.Int(dtbl.Rows[0][PayConstants.ShowInDelete]) == 1))
                            {
                                Hash[PayConstants.ShowInModifed] = PayConstants.ShowInDelete;
                            }
                            if ((ValueConverter.Int(dtbl.Rows[0][PayConstants.ShowInView]) == 1))
                            {
                                Hash[PayConstants.ShowInModifed] = PayConstants.ShowInView;
                            }
                        }
                        // SaveMode is restored from the Configuration value to the Config value
                        // before the confirmation DAO select.
                        Hash[PayConstants.SaveMode] = ConfigKeyConstants.EmployeeModificationConfig;
                        DataSource = objDao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                }
            }
        }

        /// <summary>
        /// The NewOrEdit check runs even when the input is not a HybridDictionary, and then uses
        /// whatever Hash held from an earlier call on this instance.
        /// </summary>
        void IModel.Delete(object pObjDictionary)
        {
            int RowsAffected = 0;
            if (pObjDictionary is HybridDictionary)
            {
                Hash = (HybridDictionary)pObjDictionary;
            }
            if ((ValueConverter.Str(Hash[PayConstants.NewOrEdit]) == PayConstants.New))
            {
                var objDao = (DAO.IDao)ObjectFactory.CreateObject(ObjNames.EmployeeModificationDao);
                if ((ValueConverter.Str(Hash[PayConstants.SaveMode]) == PayConstants.DelConfirmation))
                {
                    // DelConfirmation follows the same order as a first-level save: workflow
                    // check, stop on alert, DeleteData, then an optional email.
                    Hash = WorkflowRecords.EmployeeWorkflowConfigRecords(Hash);
                    if (ValueConverter.Int(Hash[PayConstants.Alert]) == 1)
                    {
                        if (Hash.Contains(PayConstants.Message))
                        {
                            Message = ValueConverter.Str(Hash[PayConstants.Message]);
                        }
                        else { Message = PayConstants.GenereralConfigurationMsg; }
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    
                    RowsAffected = 0;
                    // When ExMessage matches the resolved string, SaveMode switches to
                    // EmpDelConfirmation, so DeleteData receives that mode instead.
                    if ((ValueConverter.Str(Hash[PayConstants.ExMessage]) == StringTable.ResolveString(143254355))) 
                    {
                        Hash[PayConstants.SaveMode] = PayConstants.EmpDelConfirmation;
                    }
                    RowsAffected = objDao.DeleteData(Hash, out ExcMessage);
                    if (!ValueConverter.IsBlank(ExcMessage))
                    {
                        Message = ExcMessage;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                    ResultType = Enums.Result.Success;

                    if ((RowsAffected > 0) && (ValueConverter.Bool(Hash[PayConstants.Email]) && ValueConverter.Bool(Hash[PayConstants.WorkFlow])))
                    {
                        Hash[PayConstants.ModifiedBy] = StringTable.ResolveString(146614254);
                        Hash[PayConstants.EmailFormat] = EmailTypes.EmpConfirmation_DelFirstApprovalAlert;
                        // LoginName is converted to an integer here, whereas both save paths
                        // convert it to a string.
                        Hash[PayConstants.LoginName] = ValueConverter.Int(Hash[PayConstants.LoginName]);
                        bool email = WorkflowRecords.SendEmail(Hash, out ExcMessage);
                        if (email == false)
                        {
                            Message = PayConstants.EmailNotSentAlert + ExcMessage;
                            ExcMessage = PayConstants.EmailNotSentAlert + ExcMessage;
                            ResultType = Enums.Result.Error;

                        }
                        else
                        {
                            Message = PayConstants.EmpListSaved;
                            ResultType = Enums.Result.Success;
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

    }
}
