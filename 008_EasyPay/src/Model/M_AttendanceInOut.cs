/*
 * Handles creating, updating, overwriting, loading and deleting daily attendance in/out records.
 * Each request arrives as a HybridDictionary and is kept in the shared Hash. The three IModel
 * write entry points all call the private Save with a different CRUDMode. Save fills a
 * TblAttendancetimerecord from Hash through ConvertObject and writes it with the request's
 * NHibernate session inside a transaction. Load either sends list queries to a DAO built by
 * ObjectFactory, chosen by the DaoOperationType key, or reads one record by PID directly through
 * NHibernate. Outcomes are reported only through the inherited Message, ExcMessage, ResultType and
 * DataSource members, because every method returns void.
 */
#region Namespaces

using System;
using System.Collections.Specialized;

using EasyPay.Model.DAO;

using NHibernate;

using EasyPayDomain;

#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_AttendanceInOut.
    /// </summary>

    public class M_AttendanceInOut : ModelBase, IModel
    {
        #region Constructor

        /// <summary>
        /// All working state comes from the dictionary passed to each IModel call, so the
        /// constructor sets nothing.
        /// </summary>
        public M_AttendanceInOut()
        {

        }

        #endregion

        #region Interface Implementaion

        /// <summary>
        /// A plain Save maps to OverWrite mode, which calls SaveOrUpdate, so NHibernate decides
        /// between insert and update from the entity's identifier.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
        }

        /// <summary>
        /// Create maps to Save mode, which is a plain insert. It is also the only mode whose
        /// success message says "saved" rather than "updated".
        /// </summary>
        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }

        /// <summary>
        /// Update mode updates the row whose key is the PID copied from Hash by ConvertObject.
        /// </summary>
        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }

        #endregion

        #region Convert object

        /// <summary>
        /// Copies request values from Hash onto an attendance entity and returns the same object.
        /// Any other type is passed back untouched. bIsPIDNeeded decides whether the key is copied
        /// from the PID entry. The date and time entries are unboxed straight to DateTime?, so each
        /// must hold a DateTime or null, otherwise the cast throws. The company always comes from
        /// the current user, not from the request.
        /// </summary>
        private object ConvertObject(object c, bool bIsPIDNeeded)
        {
            if (c is TblAttendancetimerecord)
            {
                TblAttendancetimerecord objAttendanceInOut = (TblAttendancetimerecord)c;
                if (bIsPIDNeeded)
                {
                    objAttendanceInOut.AttendancetimerecordPid = ValueConverter.Int(this.Hash["PID"]);
                }
                objAttendanceInOut.AttendanceDate = (DateTime?)this.Hash["AttendanceDate"];
                // Assigns the employee key on the existing EmployeeFid reference instead of
                // creating a new one, so EmployeeFid must already be non-null on the entity passed
                // in.
                objAttendanceInOut.EmployeeFid.EmployeePid = ValueConverter.Int(this.Hash["EmployeeCode"]);
                objAttendanceInOut.Facilityno = ValueConverter.Str(this.Hash["FacilityNo"]);
                objAttendanceInOut.Intime = (DateTime?)this.Hash["Intime"];

                objAttendanceInOut.Outtime = (DateTime?)this.Hash["OutTime"];
                objAttendanceInOut.CompanyFid= Users.CompanyID;

            }
            return c;
        }

        #endregion
        #region Save
        /// <summary>
        /// This is the write path shared by the three IModel entry points. It acts only when given
        /// a HybridDictionary whose ModelOperationType is InsertData; in every other case it
        /// returns and leaves the result members as they were. The mode e selects Save, Update or
        /// SaveOrUpdate. Each runs in one transaction that is committed before the success message
        /// and the audit entry are written.
        /// </summary>
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {

                    // ConvertObject is always asked to copy PID, which Update relies on to address
                    // the existing row.
                    TblAttendancetimerecord objAttendanceInOut = (TblAttendancetimerecord)this.ConvertObject(new TblAttendancetimerecord(), true);

                    // The session is the per-request one from the HTTP module, and the transaction
                    // is opened on it rather than on a new session.
                    ISession objNH = NHibernateHttpModule.CurrentSession;
                    ITransaction ntr = null;

                    try
                    {
                        ntr = objNH.BeginTransaction();

                        // Save and Update form one chain while OverWrite is tested separately.
                        // Because e holds a single value, at most one of the three calls runs.
                        if (e == Enums.CRUDMode.Save)
                        {
                            objNH.Save(objAttendanceInOut);
                        }
                        else if (e == Enums.CRUDMode.Update)
                        {
                            objNH.Update(objAttendanceInOut, objAttendanceInOut.AttendancetimerecordPid);
                        }
                        if (e == Enums.CRUDMode.OverWrite)
                        {
                            objNH.SaveOrUpdate(objAttendanceInOut);
                        }
                        // Commit comes before the success members are set, so Success is reported
                        // only once the write has been committed.
                        ntr.Commit();

                        // Only Save mode reports "saved". Update and OverWrite both use the
                        // "updated" text.
                        this.Message = e == Enums.CRUDMode.Save ? string.Format(Constants.SavedSuccessfully, "Attendance details") : string.Format(Constants.Updated_Successfully, "Attendance details");
                        this.ExcMessage = string.Empty;
                        // The audit entry that follows records the PID, the attendance date and
                        // the in and out times under the employee code and the mode e.
                        this.ResultType = Enums.Result.Success;

                        //Audit Trail 
                        Core.AuditController.WriteAudit(objAttendanceInOut.AttendancetimerecordPid.ToString(), "In Time : " + objAttendanceInOut.AttendanceDate.ToString(), "In Time : " + objAttendanceInOut.Intime.ToString() + " ,Out Time:" + objAttendanceInOut.Outtime.ToString(), ValueConverter.Str(this.Hash["EmployeeCode"]), e, Core.AuditController.AuditTypes.Attendance_Daily_In_Out);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back discards whatever part of the write the session had applied
                        // before the exception.
                        ntr.Rollback();

                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.ApplicationError;
                        // ExcMessage joins the exception text and, when present, the inner
                        // exception's text on a new line, while Message carries only the generic
                        // application error.
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                    }
                }
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// Handles two request kinds. InitLists sends Hash to the DAO registered under
        /// Constants.AttendanceInOut. ViewHandler with LoadAttendanceRecord reads one entity by
        /// PID. If an operation name matches no branch, DataSource and ResultType keep their
        /// earlier values.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is System.Collections.Specialized.HybridDictionary)
            {
                this.Hash = (System.Collections.Specialized.HybridDictionary)c;

                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InitLists")
                {
                    IDao objAttendanceInOut = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceInOut);

                    // Five of these branches make the same SelectData call with the same Hash,
                    // which still carries DaoOperationType. The branches differ only in which
                    // operation names they accept.
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetEmployeeDetails")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceDetails")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetDateWiseAttendanceDetails")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetDateWiseAttendance1")
                    {
                        // This branch alone calls SelectDataSet, so here DataSource holds a
                        // DataSet rather than what SelectData returns.
                        this.DataSource = objAttendanceInOut.SelectDataSet(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceDetailsVerify")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetViewAttendance1")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    // Any text the DAO left in ExcMessage turns the result into an error, even
                    // though the branch above had just set Success.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.ApplicationError;
                        this.ResultType = Enums.Result.Error;
                    }

                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceLogTime")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                }
                else if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "ViewHandler")
                {
                    if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "LoadAttendanceRecord")
                    {
                        ISession objNH = NHibernateHttpModule.CurrentSession;
                        TblAttendancetimerecord objAttendanceInOut = new TblAttendancetimerecord();
                        try
                        {

                            // Load fills the supplied instance with the row whose key is PID. A
                            // missing row raises an exception, which the catch below turns into an
                            // error result.
                            objNH.Load(objAttendanceInOut, ValueConverter.Int(this.Hash["PID"]));
                            this.DataSource = objAttendanceInOut;
                            // Evict detaches the entity after it is handed to DataSource, so
                            // changes a caller later makes to it are not flushed by this session.
                            objNH.Evict(objAttendanceInOut);
                            this.ResultType = Enums.Result.Success;

                        }
                        catch (Exception ex)
                        {
                            this.Message = Constants.ApplicationError;
                            this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                            this.ResultType = Enums.Result.Error;
                        }
                    }
                }
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Deletes one attendance record by PID. It acts only when ModelOperationType is
        /// InsertData, the same key the write path checks. The delete runs as an HQL query inside a
        /// transaction, and the audit entry records only the PID.
        /// </summary>
        void IModel.Delete(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;

                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {
                    ISession objNH = NHibernateHttpModule.CurrentSession;
                    ITransaction ntr = null;

                    try
                    {
                        ntr = objNH.BeginTransaction();

                        // PID goes through ValueConverter.Int before it is joined into the query
                        // text, so only its integer form appears in the HQL.
                        objNH.Delete("FROM TblAttendancetimerecord WHERE AttendancetimerecordPid = " + ValueConverter.Int(this.Hash["PID"]));
                        ntr.Commit();

                        this.Message = Constants.DeletedSuccessfully;
                        this.ExcMessage = string.Empty;
                        this.ResultType = Enums.Result.Success;
                        //Audit Trail 
                        Core.AuditController.WriteAudit(ValueConverter.Str(this.Hash["PID"]), string.Empty, string.Empty, string.Empty, Enums.CRUDMode.Delete, Core.AuditController.AuditTypes.Attendance_Daily_In_Out);
                    }
                    catch (Exception ex)
                    {
                        ntr.Rollback();

                        this.Message = Constants.ApplicationError;
                        this.ExcMessage = ex.Message + AppManager.NewLine + (ex.InnerException != null ? ex.InnerException.Message : string.Empty);
                        this.ResultType = Enums.Result.Error;
                    }
                }
            }
        }

        #endregion
    }
}
