/*
 * Runs time-log processing for time and attendance by handing the request to TATimeLogProcessing
 * and publishing progress through ProgressInfo. Only Create and Update trigger work, and only when
 * FetchAct is "Exc" and ActType is "ProcTimeLg". The flags ProcTimeLg and ProcInOutData in the
 * request select the steps: time-log modification, then daily-attendance building. Both steps
 * share one EntityProgStatus. Load reads status and employee data through the
 * "M_TA_TimeLog_ProcessDAO" DAO. Delete only records the request.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TA_TimeLogProcess : ModelBase, IModel
    {
        public M_TA_TimeLogProcess() { }

        #region IModel Members

        void IModel.Save(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Save);
        }

        void IModel.Update(object pobjBackup)
        {
            BasicSaveFunc(pobjBackup, Enums.CRUDMode.Update);
        }

        private object CheckIfValueExist(object pobjBackup, bool blnDelete)
        {
            return null;
        }

        /// <summary>
        /// OverWrite mode, which comes from Save, falls outside the mode test below, so Save does
        /// no processing.
        /// </summary>
        private void BasicSaveFunc(object pobjBackup, Enums.CRUDMode peMode)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_TimeLog_ProcessDAO");
                    // The mode is copied into the request before processing, so the helpers
                    // receive it with the rest of the request.
                    Hash["ActMode"] = peMode;
                    if (peMode == Enums.CRUDMode.Save || peMode == Enums.CRUDMode.Update)
                    {
                        if (ValueConverter.Str(Hash["ActType"]) == "ProcTimeLg")
                        {
                            // The unique id keys the progress entry that ProgressInfo stores for
                            // this run.
                            string guid = TATimeLogProcessing.GetUniqueID();
                            EntityProgStatus poEntity = new EntityProgStatus();

                            HybridDictionary poHash = new HybridDictionary();
                            poHash["ActType"] = "SaveStatusPro";
                            poHash["ModuleProc"] = ValueConverter.Str(Hash["ModuleProc"]);
                            poHash["ActionProc"] = ValueConverter.Str(Hash["ActionProc"]);

                            // When ProcTimeLg is true, ModifyTimeLog runs first; its returned
                            // string becomes ExcMessage, and a non-empty value means failure.
                            if (ValueConverter.Bool(Hash["ProcTimeLg"]))
                            {
                                this.ExcMessage = TATimeLogProcessing.ModifyTimeLog(Hash, poEntity);
                                this.ResultType = Enums.Result.Success;
                                this.Message = "Process Time Log Completed.";

                                // When no attendance step follows, progress is finalised here as
                                // 100 percent with the position at the count.
                                if (!ValueConverter.Bool(Hash["ProcInOutData"]))
                                {
                                    poEntity.Status = 100;
                                    poEntity.CurrentPosition = poEntity.Count;
                                    // This keeps a zero-item run from showing 0 of 0. For example,
                                    // Count 0 becomes CurrentPosition 1 and Count 1.
                                    if (poEntity.Count == 0)
                                        poEntity.CurrentPosition = poEntity.Count = 1;
                                    ProgressInfo.SetEntityStatus(guid, poEntity);
                                }

                                // A failed time-log step returns before the attendance step, so
                                // the attendance step never runs on top of a failed modification.
                                if (!ValueConverter.IsEmpty(this.ExcMessage))
                                {
                                    this.ResultType = Enums.Result.Error;
                                    return;
                                }
                                else if (this.ExcMessage == string.Empty)
                                {
                                    AuditController.WriteAudit(ValueConverter.Str(Hash["TLndx"]),
                                                                "Employees : " + ValueConverter.Str(Hash["StrEmn"]),
                                                                "App Hours : " + ValueConverter.Str(Hash["AppHour"]).ToString()
                                                                + " Early In : ",
                                                                null, peMode, AuditController.AuditTypes.Process_TimeLog_To_Attendance);

                                }
                            }

                            // This step can run after the time-log step or alone. When both run,
                            // its message replaces the earlier one.
                            if (ValueConverter.Bool(Hash["ProcInOutData"]))
                            {
                                // The same poEntity is passed on, so ModifyAttendance continues
                                // the progress entry that the time-log step left unfinished.
                                this.ExcMessage = TATimeLogProcessing.ModifyAttendance(Hash, poEntity);
                                this.ResultType = Enums.Result.Success;
                                this.Message = "Process Daily Inout to Daily Attendance Completed.";
                                if (!ValueConverter.IsEmpty(this.ExcMessage))
                                {
                                    this.ResultType = Enums.Result.Error;
                                    return;
                                }
                                else if (this.ExcMessage == string.Empty)
                                {
                                    AuditController.WriteAudit(ValueConverter.Str(Hash["TLndx"]),
                                                               "Employees : " + ValueConverter.Str(Hash["StrEmn"]),
                                                               "App Hours : " + ValueConverter.Str(Hash["AppHour"]).ToString()
                                                               + " Early In : ",
                                                               null, peMode, AuditController.AuditTypes.Process_InOut_To_Daily_Attendance);

                                }
                            }
                        }
                    }
                }
            }

        }

        void IModel.Load(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_TimeLog_ProcessDAO");
                    // "SelStatusPro", "SelTimelogProc" and "ChkTimelogExs" use SelectData, while
                    // "SelEmnSsn" and "SelEmnProc" use SelectDataSet. Any other ActType leaves
                    // DataSource unchanged.
                    if (ValueConverter.Str(Hash["ActType"]) == "SelStatusPro" ||
                        ValueConverter.Str(Hash["ActType"]) == "SelStatusPro")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SelEmnSsn")
                    {
                        this.DataSource = poDao.SelectDataSet(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SelEmnProc")
                    {
                        this.DataSource = poDao.SelectDataSet(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SelTimelogProc")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "ChkTimelogExs")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        /// <summary>
        /// Delete stores the request in Hash but calls no DAO and sets no result fields.
        /// </summary>
        void IModel.Delete(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;
            }
        }
        #endregion
    }
}
