/*
 * Carries out writes, reads and deletes for time sheet instances, driven by the "Mode" entry of a
 * HybridDictionary. Each entry point first stores the dictionary in the shared Hash and checks a
 * guard entry resolved through StringTable. It then creates the D_TS_TimeSheetInstance data-access
 * object by name and picks a branch by mode. Some branches run a CheckRecordExist call first, call
 * TimeSheet helpers that return a modified hash, write an audit entry or send mail. Each branch
 * reports its outcome by setting DataSource, Message, ResultType and ExcMessage, which the caller
 * reads after the call.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TS_TimeSheetInstance : ModelBase, IModel
    {
        public M_TS_TimeSheetInstance()  
        {

        }

        #region IModel Members

        void IModel.Save(object c)
        {
            M_TS_TimeSheetInstance_CRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            M_TS_TimeSheetInstance_CRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            M_TS_TimeSheetInstance_CRUD(c, Enums.CRUDMode.Update);
        }

        private Object M_TS_TimeSheetInstance_Assign(Object c, bool getKey)
        {
            return c;
        }

        /// <summary>
        /// Save, Create and Update all come here; p_CRUDMode reaches the audit trail in the
        /// workflow branches.
        /// </summary>
        private void M_TS_TimeSheetInstance_CRUD(Object c, Enums.CRUDMode p_CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Without this guard match no mode is handled and only Hash changes.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    // The DAO is created by its full type name through ObjectFactory, so a rename
                    // of that class must also change this string.
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetInstance");
                    if (ValueConverter.Str(Hash["Mode"]) == "INSERT")
                    {
                        // INSERT goes ahead only when ValueConverter.Bool of the existence check
                        // is false, so a duplicate entry for a date produces an Alert and no row.
                        if (!ValueConverter.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = _dao.InsertData(Hash, out ExcMessage);
                            // Success needs ExcMessage to equal string.Empty exactly; any other
                            // value produces the generic Error message.
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Time Sheet Instance Sucessfully Inserted!!!";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = "Error in Submitting the Record. For More Assistance Please Contact MIS.";
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = "Time Sheet select Date Entry is already Recorded. Please Select another Day or You can Edit the Entry.";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UPDATE")
                    {
                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Time Sheet  Sucessfully Updated!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Submitting the Record. For More Assistance Please Contact MIS.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateTimeSheetWorkFlow")
                    {
                        // The workflow update runs only when the existence check is false, the
                        // same gate that INSERT uses; a true result gives an Alert and no update.
                        if (!ValueConverter.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = _dao.UpdateData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                #region Audit Trial
                                // The audit records the module, work date and payroll number from
                                // the hash, together with the CRUD mode this method received.
                                AuditController.WriteAudit(ValueConverter.Str(Hash["Module"]), ValueConverter.Str(Hash["WorkDate"]), ValueConverter.Str(Hash["PayrollNumber"]), null, p_CRUDMode, AuditController.AuditTypes.Schedule_Control);
                                #endregion 
                                Message = "Work Flow Sucessfully Updated!!!";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = "Error in Updating Work!!!";
                                // ExcMessage is overwritten here, so the DAO's own error text does
                                // not reach the caller in this branch.
                                ExcMessage = "Error in Updating Work!!!";
                                ResultType = Enums.Result.Alert;
                            }
                        }
                        else
                        {
                            Message = "Error in Updating Work Flow!!!";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateScheduleWorkFlow")
                    {
                        // Unlike UpdateTimeSheetWorkFlow, this mode updates without an existence
                        // check but writes the same audit entry.
                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            #region Audit Trial
                            AuditController.WriteAudit(ValueConverter.Str(Hash["Module"]), ValueConverter.Str(Hash["WorkDate"]), ValueConverter.Str(Hash["PayrollNumber"]), null, p_CRUDMode, AuditController.AuditTypes.Schedule_Control);
                            #endregion 
                            Message = "Work Flow Sucessfully Updated!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Updating Work!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "EnterTimeSheetWorkFlow")
                    {
                        // The hash returned by TimeSheet.EnterTimeSheetWorkflow replaces Hash
                        // before the update, so the DAO sees whatever entries that helper adds or
                        // changes.
                        Hash = TimeSheet.EnterTimeSheetWorkflow(Hash);

                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Work Flow Sucessfully Updated!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Updating Work!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateAndSendMail")
                    {
                        // TimeSheet.UpdateTimeSheetWorkflow rewrites the hash first, and its
                        // "Recorded" entry decides whether anything else happens.
                        Hash = TimeSheet.UpdateTimeSheetWorkflow(Hash);
                        // When Recorded converts to true, nothing is updated and Message and
                        // ResultType are not set in this branch.
                        if (!ValueConverter.Bool(Hash["Recorded"]))
                        {
                            DataSource = _dao.UpdateData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Work Flow Sucessfully Updated!!!";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = "Error in Updating Work!!!";
                                ResultType = Enums.Result.Error;
                            }

                            // Mail is sent only after a clean update; the IsBlank test comes after
                            // the update's own messages have been set, and the mail outcome then
                            // replaces them.
                            if (ValueConverter.IsBlank(ExcMessage))
                            {
                                // TimeSheetSendMail reports failure through ExcMessage, which the
                                // next test reads.
                                TimeSheet.TimeSheetSendMail(Hash, out ExcMessage);
                                if (ValueConverter.IsBlank(ExcMessage))
                                {
                                    Message = "Work Flow Updated And Email Send Successfully";
                                    ExcMessage = "Work Flow Updated And Email Send Successfully";
                                    ResultType = Enums.Result.Success;
                                }
                                else
                                {
                                    // The update has already been committed by the DAO at this
                                    // point, so the Error result concerns only the mail, and the
                                    // mail error text is appended for the caller.
                                    Message = "Work Flow Updated But Mail Not Sent Please Contact MIS: " + ExcMessage;
                                    ExcMessage = "Work Flow Updated But Mail Not Sent Please Contact MIS: " + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                            }

                        }

                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "ReOpenClosedWeek")
                    {
                        // Reopening a closed week is a plain DAO update with no check or audit.
                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Work Flow Sucessfully Updated!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Updating Work!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        void IModel.Load(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                // Same guard as the write path; if it fails, nothing is loaded.
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetInstance");
                    // This mode, resolved through StringTable, returns a DataSet from the instance
                    // DAO.
                    if (ValueConverter.Str(Hash["Mode"]) == StringTable.ResolveString(145074070))
                    {
                        DataSource = _dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "SearchList")
                    {
                        // SearchList swaps in the D_Setup_EmpDefInfo DAO, so the search reads
                        // employee default information and not instances.
                        _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_Setup_EmpDefInfo");

                        DataSource = _dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        // Every other mode falls back to the DAO's plain select.
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }


                    // A non-empty ExcMessage from any branch turns the result into an Error.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = "Error in Loading Data!!!";
                        ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        void IModel.Delete(Object c)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetInstance");

                    // DeleteRanges and DeleteRecordRange follow the same steps: an existence
                    // check, then a delete only when that check converts to false.
                    if (ValueConverter.Str(Hash["Mode"]) == "DeleteRanges")
                    {
                        if (!ValueConverter.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = _dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Recored Sucessfully Deleted!!!";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                // On a failed delete the DAO's error text itself becomes the user
                                // message.
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            // A true existence check blocks the delete with an Alert.
                            Message = "Can't Delete The Time Sheet !!!";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DeleteRecordRange")
                    {
                        if (!ValueConverter.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            DataSource = _dao.DeleteData(Hash, out ExcMessage);
                            if (ExcMessage == string.Empty)
                            {
                                Message = "Recored Sucessfully Deleted!!!";
                                ResultType = Enums.Result.Success;
                            }
                            else
                            {
                                Message = ExcMessage;
                                ResultType = Enums.Result.Error;
                            }
                        }
                        else
                        {
                            Message = "Can't Delete The Time Sheet !!!";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DeleteByShiftPatternKey")
                    {
                        // DeleteByShiftPatternKey deletes with no existence check.
                        DataSource = _dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Recored Sucessfully Deleted!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = ExcMessage;
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }
        #endregion
    }
}
