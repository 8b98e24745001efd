/*
 * Handles time sheet records through the D_TS_TimeSheetRecord data-access object, with each action
 * selected by the "Mode" entry of a HybridDictionary. Save, Create and Update share one routine;
 * Load and Delete have their own. All three store the dictionary in Hash and require the
 * StringTable guard entry to match before they do anything. The workflow and mail path uses the
 * same TimeSheet helpers as the instance model. LoadDataTable returns a DataTable straight from
 * the DAO for report-style modes. StoreSessionValues writes page parameters into the session.
 */
using System;
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TS_TimeSheetRecord : ModelBase, IModel
    {
        public M_TS_TimeSheetRecord()  
        {

        }

        #region IModel Members

        void IModel.Save(object c)
        {
            M_TS_TimeSheetRecord_CRUD(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            M_TS_TimeSheetRecord_CRUD(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            M_TS_TimeSheetRecord_CRUD(c, Enums.CRUDMode.Update);
        }

        private Object M_TS_TimeSheetRecord_Assign(Object c, bool getKey)
        {
            return c;
        }

        /// <summary>
        /// All three write entry points come here; modes that no branch matches leave only Hash
        /// changed.
        /// </summary>
        private void M_TS_TimeSheetRecord_CRUD(Object c, Enums.CRUDMode p_CRUDMode)
        {
            if (c is HybridDictionary)
            {
                Hash = (HybridDictionary)c;
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetRecord");
                    if (ValueConverter.Str(Hash["Mode"]) == "INSERT")
                    {
                        // Insert runs only when the existence check converts to false.
                        if (!ValueConverter.Bool(_dao.CheckRecordExist(Hash, out ExcMessage)))
                        {
                            // A successful insert leaves Message and ResultType unchanged, so the
                            // caller gets back whatever values they held before.
                            DataSource = _dao.InsertData(Hash, out ExcMessage);
                        }
                        else
                        {
                            // A duplicate gives an Alert and no insert.
                            Message = "Time Sheet select Record is already Exist. Please Select another Record or You can Edit the Record.";
                            ResultType = Enums.Result.Alert;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UPDATE" || ValueConverter.Str(Hash["Mode"]) == "UpdateGridRecord")
                    {
                        // UPDATE and UpdateGridRecord share this plain update and its messages.
                        DataSource = _dao.UpdateData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Time Sheet Record Sucessfully Updated!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Submitting the Record. For More Assistance Please Contact MIS.";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "UpdateTimeSheetWorkFlow" || ValueConverter.Str(Hash["Mode"]) == "UpdateScheduleWorkFlow")
                    {
                        // Both workflow modes run a plain update here, with no existence check or
                        // audit.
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
                        // UpdateTimeSheetWorkflow rewrites Hash, and its "Recorded" entry decides
                        // whether the update and mail run.
                        Hash = TimeSheet.UpdateTimeSheetWorkflow(Hash);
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

                            // Mail is sent only when the update left ExcMessage blank; the mail
                            // result then replaces the update's messages.
                            if (ValueConverter.IsBlank(ExcMessage))
                            {
                                TimeSheet.TimeSheetSendMail(Hash, out ExcMessage);
                                if (ValueConverter.IsBlank(ExcMessage))
                                {
                                    Message = "Work Flow Updated And Email Send Successfully";
                                    ExcMessage = "Work Flow Updated And Email Send Successfully";
                                    ResultType = Enums.Result.Success;
                                }
                                else
                                {
                                    Message = "Work Flow Updated But Mail Not Sent Please Contact MIS: " + ExcMessage;
                                    ExcMessage = "Work Flow Updated But Mail Not Sent Please Contact MIS: " + ExcMessage;
                                    ResultType = Enums.Result.Error;
                                }
                            }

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
                if (ValueConverter.Str(Hash[StringTable.ResolveString(143273004)]) == StringTable.ResolveString(143281673))
                {
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetRecord");
                    // These three modes read a DataSet; every other mode uses the plain select.
                    if (ValueConverter.Str(Hash["Mode"]) == "LoadRecord_AR" || ValueConverter.Str(Hash["Mode"]) == "LoadData_Effective" || ValueConverter.Str(Hash["Mode"]) == "LoadData_WorkSpan")
                    {
                        DataSource = _dao.SelectDataSet(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    else
                    {
                        DataSource = _dao.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }

                    // Any DAO error message makes the load an Error, whichever branch ran.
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
                    DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetRecord");

                    // DeleteRanges and DeleteByShiftPatternKey both call DeleteData directly with
                    // no existence check, and report the same messages.
                    if (ValueConverter.Str(Hash["Mode"]) == "DeleteRanges")
                    {
                        DataSource = _dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Recored Sucessfully Deleted!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Deleting Shift!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }
                    else if (ValueConverter.Str(Hash["Mode"]) == "DeleteByShiftPatternKey")
                    {
                        DataSource = _dao.DeleteData(Hash, out ExcMessage);
                        if (ExcMessage == string.Empty)
                        {
                            Message = "Recored Sucessfully Deleted!!!";
                            ResultType = Enums.Result.Success;
                        }
                        else
                        {
                            Message = "Error in Deleting Shift!!!";
                            ResultType = Enums.Result.Error;
                        }
                    }

                }
            }
        }

        #endregion

        /// <summary>
        /// Stores the page parameters in the session under a key resolved through StringTable.
        /// </summary>
        internal void StoreSessionValues(System.Collections.Generic.Dictionary<string, object> _PageParameters)
        {
            SessionValue.SetSessionValue(StringTable.ResolveString(146439742), _PageParameters);
        }
        #region Data Source Members

        /// <summary>
        /// Reads a DataTable for report and search modes without going through the guard entry
        /// check.
        /// </summary>
        internal System.Data.DataTable LoadDataTable(HybridDictionary _Status)
        {
            EasyPay.Model.DAO.IDao _dao = (DAO.IDao)ObjectFactory.CreateObject("EasyPay.Model.DAO.TS.D_TS_TimeSheetRecord");

            // Only the listed modes query the DAO; for any other mode DataSource keeps its earlier
            // value.
            if (ValueConverter.Str(_Status["Mode"]) == "Reading" || ValueConverter.Str(_Status["Mode"]) == "LoadEmployeTimeReport" || ValueConverter.Str(_Status["Mode"]) == "LoadTeamLeaderTimeReport" || ValueConverter.Str(_Status["Mode"]) == "LoadReportingManagerTimeReport" || ValueConverter.Str(_Status["Mode"]) == "SearchPayrollItemAmt" || ValueConverter.Str(_Status["Mode"]) == StringTable.ResolveString(145069753))
            {
                DataSource = _dao.SelectData(_Status, out ExcMessage);
            }

            // The cast requires DataSource to be a DataTable or null, and any other type throws
            // InvalidCastException.
            return (System.Data.DataTable)DataSource;
        }
        #endregion
    }
}
