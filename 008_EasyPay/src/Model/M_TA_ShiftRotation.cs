/*
 * Handles shift-rotation requests: saving rotations and their phases, reading rotation lists, and
 * deleting rotations, through the DAO created as "M_TA_ShiftRotationDAO". Requests arrive as a
 * HybridDictionary and are acted on only when FetchAct is "Exc"; ActType then selects the branch.
 * Saves and deletes write an entry through AuditController. One read path caches its result in the
 * session under "DataMrotSsn" and a second path returns that cached value, so those two calls must
 * run in that order. Results are left in DataSource, Message, ResultType and ExcMessage.
 */
using System.Collections.Specialized;
using EasyPay.Core;
using EasyPay.Model.DAO;
using EasyPay.Utils;

namespace EasyPay.Model
{
    public class M_TA_ShiftRotation : ModelBase, IModel
    {
        public M_TA_ShiftRotation() { }

        #region IModel Members

        /// <summary>
        /// Save uses OverWrite mode, which skips the duplicate check in BasicSaveFunc and reports
        /// "Successfully Updated".
        /// </summary>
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
            return pobjBackup;
        }

        /// <summary>
        /// "SaveMRotate" saves the rotation itself, and "SaveMRotatePhase" saves one of its phases.
        /// Any other ActType does nothing apart from creating the DAO.
        /// </summary>
        private void BasicSaveFunc(object pobjBackup, Enums.CRUDMode peMode)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                int blnResult = 0;
                Hash = (HybridDictionary)pobjBackup;
                // The DAO is created before FetchAct is tested, so it exists even when the request
                // is then ignored.
                IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRotationDAO");

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    if (ValueConverter.Str(Hash["ActType"]) == "SaveMRotate")
                    {
                        // The mode is stored in the request so the DAO can distinguish insert from
                        // update, because InsertData below serves every mode.
                        Hash["ActMode"] = peMode;

                        // The duplicate check runs only for Save and Update. A match returns early
                        // with an Alert and the same text in both Message and ExcMessage, so
                        // nothing is written or audited.
                        if (peMode == Enums.CRUDMode.Save || peMode == Enums.CRUDMode.Update)
                        {
                            if (poDao.CheckRecordExist(Hash, out this.ExcMessage) == true)
                            {
                                this.Message = "Selected Rotation Already Exist. Please select other Rotation.";
                                this.ExcMessage = "Selected Rotation Already Exist. Please select other Rotation.";
                                this.ResultType = Enums.Result.Alert;

                                return;
                            }
                        }

                        // In Save mode DataSource is InsertData's return value; in other modes it
                        // is the caller's RotIdx. For example, updating RotIdx 12 yields 12
                        // whatever InsertData returns.
                        blnResult = poDao.InsertData(Hash, out this.ExcMessage);
                        this.DataSource = peMode == Enums.CRUDMode.Save ? blnResult : ValueConverter.Int(Hash["RotIdx"]);

                        this.Message = peMode == Enums.CRUDMode.Save ? "Successfully Saved" : "Successfully Updated";

                        // The audit entry uses DataSource as its record id and is written before
                        // ExcMessage is inspected below.
                        AuditController.WriteAudit(ValueConverter.Str(this.DataSource),
                                            ValueConverter.Str(Hash["ProjIdx"]),
                                            ValueConverter.Str(Hash["RotCode"]),
                                            null,
                                            peMode,
                                            AuditController.AuditTypes.Shift_Rotation);

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "File Data not Saved / Upload to Server.";
                        }
                        else
                        {
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
                        }
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SaveMRotatePhase")
                    {
                        // Phase saves go through UpdateData in every mode and leave DataSource
                        // unchanged.
                        blnResult = poDao.UpdateData(Hash, out this.ExcMessage);
                        this.Message = peMode == Enums.CRUDMode.Save ? "Successfully Saved" : "Successfully Updated";

                        // PhaseIdx must be present, because calling ToString on the null a missing
                        // key yields throws a NullReferenceException.
                        AuditController.WriteAudit(Hash["PhaseIdx"].ToString(),
                                                    ValueConverter.Str(Hash["ModuleScreen"]),
                                                    ValueConverter.Str(Hash["ModuleScrPhase"]),
                                                    ValueConverter.Str(Hash["RotIdx"]),
                                                    peMode, AuditController.AuditTypes.Shift_Rotation_Phase);

                        if (!ValueConverter.IsEmpty(this.ExcMessage))
                        {
                            this.ResultType = Enums.Result.Error;
                            this.Message = "File Data not Saved / Upload to Server.";
                        }
                        else
                        {
                            this.ExcMessage = string.Empty;
                            this.ResultType = Enums.Result.Success;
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
                    IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRotationDAO");

                    // These five ActTypes share SelectData; the DAO receives the whole request and
                    // can tell them apart by the ActType it carries.
                    if (ValueConverter.Str(Hash["ActType"]) == "SelMRotate" ||
                        ValueConverter.Str(Hash["ActType"]) == "SelMRotateTn" ||
                        ValueConverter.Str(Hash["ActType"]) == "SelMRotateIdx" ||
                        ValueConverter.Str(Hash["ActType"]) == "ChkMRotate" ||
                        ValueConverter.Str(Hash["ActType"]) == "EditMRotate")
                    {
                        this.DataSource = poDao.SelectData(Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SelMRotateSsn")
                    {
                        // A new dictionary carries only ActType "SelMRotateSsnIdx", so none of the
                        // caller's other keys reach the DAO. The result is then stored in the
                        // session under "DataMrotSsn".
                        HybridDictionary poHash = new HybridDictionary();
                        poHash["ActType"] = "SelMRotateSsnIdx";
                        this.DataSource = poDao.SelectData(poHash, out this.ExcMessage);
                        SessionValue.SetSessionValue("DataMrotSsn", this.DataSource);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(Hash["ActType"]) == "SelMRotateSsnIdx")
                    {
                        // This reads the session copy without calling the DAO, so it returns
                        // whatever the last "SelMRotateSsn" call stored.
                        this.DataSource = SessionValue.GetSessionValue("DataMrotSsn");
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

        void IModel.Delete(object pobjBackup)
        {
            if (pobjBackup is System.Collections.Specialized.HybridDictionary)
            {
                Hash = (HybridDictionary)pobjBackup;
                IDao poDao = (IDao)ObjectFactory.CreateObject("M_TA_ShiftRotationDAO");

                if (ValueConverter.Str(Hash["FetchAct"]) == "Exc")
                {
                    if (ValueConverter.Str(Hash["ActType"]) == "DelMRot")
                    {
                        // DeleteData's return value is discarded; only its out message decides the
                        // outcome below.
                        poDao.DeleteData(Hash, out this.ExcMessage);
                    }

                    if (!ValueConverter.IsEmpty(this.ExcMessage))
                    {
                        this.Message = "File Data not Saved / Upload to Server.";
                        this.ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        // On success the audit records the RotIdx with empty description fields
                        // under Delete mode.
                        AuditController.WriteAudit(ValueConverter.Str(Hash["RotIdx"]),
                                                   string.Empty, string.Empty,
                                                   null, Enums.CRUDMode.Delete,
                                                   AuditController.AuditTypes.Shift_Rotation);

                        this.Message = "Selected Record have been Deleted Successfully.";
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                    }
                }
            }
        }
        #endregion

    }
}
