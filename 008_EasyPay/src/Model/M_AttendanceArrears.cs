/*
 * Handles save, create, update, load and delete requests for attendance arrears and related region
 * records. Each request arrives as a HybridDictionary whose ObjectType and CurrentMode entries
 * choose the branch. Save, Create and Update all route to DoProcess with a CRUD mode. DoProcess
 * either writes an entity through the current NHibernate session inside a transaction or hands the
 * dictionary to a DAO built by ObjectFactory. Results come back through the inherited Hash,
 * DataSource, Message, ExcMessage and ResultType members rather than return values, so callers
 * read those after each call. Successful DAO inserts, updates and deletes also write audit
 * entries.
 */
using System;
using System.Linq;
using NHibernate;
using System.Collections.Specialized;
using EasyPayDomain;
using EasyPay.Model.DAO;
using EasyPay.Core;
using System.Data;





namespace EasyPay.Model
{
    public class M_AttendanceArrears : ModelBase, IModel
    {
        public M_AttendanceArrears()
        {
        }

        #region IModel Members
        /// <summary>
        /// Save maps to OverWrite, so DoProcess uses SaveOrUpdate for the leave arrears branch.
        /// Create maps to Save (insert only) and Update maps to Update.
        /// </summary>
        void IModel.Save(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.Save);
        }

        void IModel.Update(object obj)
        {
            DoProcess(obj, Enums.CRUDMode.Update);
        }

        /// <summary>
        /// Copies form values from Hash onto an entity, but only when it is a TblRegion; any other
        /// object comes back untouched. With requireConvertPID true, the primary key is also taken
        /// from Hash["regionPid"]. The company is always set from the logged-in user's CompanyID,
        /// never from the form.
        /// </summary>
        private object doConvertPhyToDomain(object obj, bool requireConvertPID)
        {
            if (obj is TblRegion)
            {
                TblRegion reg = (TblRegion)obj;
                if (requireConvertPID)
                    reg.RegionPid = ValueConverter.Int(Hash["regionPid"]);

                reg.Regioncode = ValueConverter.Str(Hash["txtRegCode"]);
                reg.Regionname = ValueConverter.Str(Hash["txtRegName"]);
                reg.CompanyFid = Users.CompanyID;
            }
            return obj;
        }

        /// <summary>
        /// Requires Hash to be filled from obj before anything else, because both branches and the
        /// DAOs read from it. The two ObjectType checks are separate ifs, so each is tested
        /// independently against the same dictionary.
        /// </summary>
        private void DoProcess(object obj, Enums.CRUDMode enumMode)
        {


            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;

                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.LEAVE_ARREARS)
                {

                    // The DAO reads SaveMode from the dictionary, so the mode must be stored
                    // before CheckRecordExist is called.
                    Hash["SaveMode"] = enumMode;
                    IDao region = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                    TblAttendance model = (TblAttendance)doConvertPhyToDomain(new TblAttendance(), true);
                    ISession session = NHibernateHttpModule.CurrentSession;
                    ITransaction tran = null;
                    try
                    {
                        tran = session.BeginTransaction();
                        // The duplicate check runs only for inserts and updates. OverWrite skips
                        // it and goes straight to SaveOrUpdate.
                        if (enumMode == Enums.CRUDMode.Save || enumMode == Enums.CRUDMode.Update)
                        {
                            if (region.CheckRecordExist(Hash, out ExcMessage))
                            {
                                Message = "The Region name already exists. Please check.";
                                ExcMessage = "The Region name already exists. Please check.";
                                ResultType = Enums.Result.Alert;
                                // Returns with an Alert result before any session write, so
                                // nothing is saved when the name already exists.
                                return;
                            }
                        }

                        if (enumMode == Enums.CRUDMode.Save)
                        {
                            session.Save(model);
                        }
                        else if (enumMode == Enums.CRUDMode.Update)
                        {
                            session.Update(model, model.AttendancePid);
                        }
                        if (enumMode == Enums.CRUDMode.OverWrite)
                        {
                            session.SaveOrUpdate(model);
                        }

                        tran.Commit();
                        // Only the Save mode reports SAVE_SUCCESS. Update and OverWrite both
                        // report UPDATE_SUCCESS.
                        Message = enumMode == Enums.CRUDMode.Save ? Constants.SAVE_SUCCESS : Constants.UPDATE_SUCCESS;
                        ExcMessage = string.Empty;
                        ResultType = Enums.Result.Success;
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        ResultType = Enums.Result.Error;
                        Message = Constants.ERR_OCCURRED;
                        // Joins the exception message and, when present, the inner exception
                        // message with the application newline, so the caller sees both levels of
                        // the failure.
                        ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    int returnlong = 0;
                    IDao dao = null;
                    // Starts as an empty table so that, when CheckDetails is false and no lookup
                    // runs, Rows.Count is 0 and the insert or update goes ahead.
                    DataTable dt = new DataTable();
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.ADD_MODE)
                    {
                        Hash["SaveMode"] = Enums.CRUDMode.Save;
                        dao = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                        // When CheckDetails is true, any rows returned by SelectData count as a
                        // clash. For example, one matching row makes Rows.Count 1, and the branch
                        // ends with an Alert instead of writing.
                        if (ValueConverter.Bool(Hash["CheckDetails"]))
                        {
                            DataSource = dao.SelectData(Hash, out ExcMessage);
                            dt = (DataTable)DataSource;
                        }
                        if (dt.Rows.Count < 1)
                        {
                            DataSource = dao.InsertData(Hash, out ExcMessage);
                            // The value InsertData returns is converted to an int and later used
                            // as the record id in the audit entry.
                            returnlong = ValueConverter.Int(DataSource);
                            ResultType = Enums.Result.Success;
                            if (ExcMessage == string.Empty)
                            {
                                // ResultType is set to Success as soon as InsertData returns; an
                                // empty ExcMessage only decides whether the audit entry is
                                // written. The audit gets the arrears date formatted as
                                // dd-MMM-yyyy and the caller's enumMode, not the SaveMode stored
                                // in Hash.
                                AuditController.WriteAuditWithFromCondn(returnlong.ToString(), "Arrears_Recordry", ValueConverter.Date(Hash["ArrDate"]).ToString("dd-MMM-yyyy"), ValueConverter.Str(Hash["Employee"]), enumMode, AuditController.AuditTypes.Attendance_Arrears_Record, string.Empty, "PrintForm - " + ValueConverter.Str(Hash["FormName"]));
                            }

                        }
                        else
                        {
                            ResultType = Enums.Result.Alert;
                        }
                    }

                    // Edit mode follows the same check-then-write pattern as add mode. It calls
                    // UpdateData and audits against the existing id in Hash["atdpid"] instead of a
                    // returned id.
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.EDIT_MODE)
                    {
                        Hash["SaveMode"] = Enums.CRUDMode.Update;
                        dao = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                        if (ValueConverter.Bool(Hash["CheckDetails"]))
                        {
                            DataSource = dao.SelectData(Hash, out ExcMessage);
                            dt = (DataTable)DataSource;
                        }
                        if (dt.Rows.Count < 1)
                        {
                            DataSource = dao.UpdateData(Hash, out ExcMessage);
                            ResultType = Enums.Result.Success;

                            if (ExcMessage == string.Empty)
                            {
                                AuditController.WriteAuditWithFromCondn(ValueConverter.Str(Hash["atdpid"]), "Arrears_Recordry", ValueConverter.Date(Hash["ArrDate"]).ToString("dd-MMM-yyyy"), ValueConverter.Str(Hash["Employee"]), enumMode, AuditController.AuditTypes.Attendance_Arrears_Record, string.Empty, "PrintForm - " + ValueConverter.Str(Hash["FormName"]));
                            }

                        }
                        else
                        {
                            ResultType = Enums.Result.Alert;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load fills DataSource for the caller and reports problems through ExcMessage and
        /// ResultType, without returning anything.
        /// </summary>
        void IModel.Load(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.SHIFT_ROTATION)
                {
                    IDao region = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                    // The listed modes all run the same SelectData call, so the DAO tells the
                    // queries apart by the CurrentMode value still in Hash.
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.BINDLIST_MODE)
                    {
                        DataSource = region.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["CurrentMode"]) == "RegionQuery")
                    {
                        DataSource = region.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.SEARCH_RECORD)
                    {
                        DataSource = region.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.EDIT_MODE)
                    {
                        DataSource = region.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.BINLIST_MODE)
                    {
                        DataSource = region.SelectData(Hash, out ExcMessage);
                        ResultType = Enums.Result.Success;
                    }
                    // A non-empty ExcMessage after the select turns the result into a load error,
                    // overriding the Success set above.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        Message = Constants.LOAD_ERR;
                        ResultType = Enums.Result.Error;
                        return;
                    }
                }
                else if (ValueConverter.Str(Hash["ObjectType"]) == Constants.LEAVE_ARREARS)
                {
                    if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.ITEM_LOAD)
                    {
                        ISession session = NHibernateHttpModule.CurrentSession;
                        TblRegion region = new TblRegion();
                        try
                        {
                            // Loads the region with the id from Hash["regpid"]. It is then evicted
                            // so the returned object is detached from the session, and later
                            // changes to it are not flushed back by NHibernate.
                            session.Load(region, ValueConverter.Int(Hash["regpid"]));
                            DataSource = region;
                            session.Evict(region);
                            ResultType = Enums.Result.Success;
                        }
                        catch (Exception ex)
                        {
                            Message = Constants.LOAD_ERR;
                            ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delete branches on ObjectType for leave arrears but on CurrentMode for shift rotation,
        /// so the two checks read different keys.
        /// </summary>
        void IModel.Delete(object obj)
        {
            if (obj is HybridDictionary)
            {
                Hash = (HybridDictionary)obj;
                if (ValueConverter.Str(Hash["ObjectType"]) == Constants.LEAVE_ARREARS)
                {
                    Hash["SaveMode"] = Enums.CRUDMode.Delete;
                    IDao region = (IDao)(ObjectFactory.CreateObject("AvailedIncrementSinglequery"));
                    // Blocks the delete with an Alert when CheckRecordExist reports that the
                    // record is still referenced.
                    if (region.CheckRecordExist(Hash, out ExcMessage))
                    {
                        Message = "The Region is Linked in One Or More Areas. Cannot Delete.";
                        ExcMessage = "The Region is Linked in One Or More Areas. Cannot Delete.";
                        ResultType = Enums.Result.Alert;
                        return;
                    }
                    int returnlong = 0;
                    returnlong = region.DeleteData(Hash, out ExcMessage);
                    // A negative count from DeleteData is treated as failure. Zero or more counts
                    // as success and writes a Region audit entry keyed by regionPid.
                    if (returnlong < 0)
                    {
                        Message = Constants.LOAD_ERR;
                        ResultType = Enums.Result.Error;
                    }
                    else
                    {
                        Message = Constants.DELETE_SUCCESS;
                        ResultType = Enums.Result.Success;
                        AuditController.WriteAudit(ValueConverter.Str(Hash["regionPid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Region);

                    }
                }
                if (ValueConverter.Str(Hash["CurrentMode"]) == Constants.SHIFT_ROTATION)
                {
                    IDao region = (IDao)(ObjectFactory.CreateObject("RegionQuery"));
                    // The DeleteData result is stored in DataSource. ResultType is Success
                    // regardless, and the audit entry is written only when ExcMessage is empty.
                    DataSource = region.DeleteData(Hash, out ExcMessage);
                    ResultType = Enums.Result.Success;
                    if (ExcMessage == string.Empty)
                    {
                        AuditController.WriteAudit(ValueConverter.Str(Hash["regpid"]), string.Empty, string.Empty, null, Enums.CRUDMode.Delete, AuditController.AuditTypes.Attendance_Arrears_Record);
                    }
                }
            }

        }
        #endregion
    }
}
