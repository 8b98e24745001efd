/*
 * Serves leave-summary requests for attendance. Writes hand the whole request dictionary to the
 * DAO created from Constants.AttendanceLeaveSummaryStore, and success is judged by the number that
 * DAO returns. Reads send Hash to the same DAO and choose the call by DaoOperationType.
 * GetData2Display additionally passes the DAO's table through
 * AttendanceLeaveSummaryStore.GetData2Display. A ViewHandler request loads a single attendance
 * time record by PID through NHibernate. Results are left in Message, ExcMessage, ResultType and
 * DataSource.
 */
#region Namespaces

using System;
using System.Collections.Specialized;
using System.Data;

using EasyPay.Model.DAO;

using NHibernate;

using EasyPayDomain;

#endregion

namespace EasyPay.Model
{
    /// <summary>
    /// Summary description for M_AttendanceLeaveSummary.
    /// </summary>

    public class M_AttendanceLeaveSummary : ModelBase, IModel
    {
        #region Constructor

        public M_AttendanceLeaveSummary()
        {

        }

        #endregion

        #region Interface Implementaion

        /// <summary>
        /// All three entry points share one Save path. The mode changes only the wording of the
        /// success message, because the DAO call is the same for every mode.
        /// </summary>
        void IModel.Save(object c)
        {
            this.Save(c, Enums.CRUDMode.OverWrite);
        }

        void IModel.Create(object c)
        {
            this.Save(c, Enums.CRUDMode.Save);
        }

        void IModel.Update(object c)
        {
            this.Save(c, Enums.CRUDMode.Update);
        }

        #endregion

        #region Convert object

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
        /// Acts only when ModelOperationType is InsertData. Insert and update are both carried out
        /// by InsertData on the DAO. A return above zero counts as success, while zero or a
        /// negative value is an error, and then the DAO's error text is copied into ExcMessage.
        /// </summary>
        private void Save(object c, Enums.CRUDMode e)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InsertData")
                {
                    int iResult = 0;
                    string ExcMsg;

                    IDao objAttendanceInOut = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceLeaveSummaryStore);
                    // The DAO receives the whole Hash, so the leave values it stores are whatever
                    // request keys it reads from that dictionary.
                    iResult = objAttendanceInOut.InsertData(this.Hash, out ExcMsg);

                    if (iResult > 0)
                    {
                        this.ResultType = Enums.Result.Success;
                        // Save mode reports "Leave Summary" as saved. Update and OverWrite report
                        // it as updated.
                        this.Message = e == Enums.CRUDMode.Save ? string.Format(Constants.SavedSuccessfully, "Leave Summary") : string.Format(Constants.Updated_Successfully, "Leave Summary");
                        // The audit entry that follows is keyed by the employee code. It logs the
                        // "Leave Code" entry as both the old and the new value and always uses
                        // Update mode, whatever e is.
                        this.ExcMessage = string.Empty;


                        //Audit Trail 
                        Core.AuditController.WriteAudit(ValueConverter.Str(this.Hash["EmployeeCode"]), ValueConverter.Str(this.Hash["Leave Code"]), ValueConverter.Str(this.Hash["Leave Code"]), ValueConverter.Str(this.Hash["EmployeeCode"]), Enums.CRUDMode.Update, Core.AuditController.AuditTypes.Attendance_Leave_Summary);

                    }
                    else
                    {
                        this.ResultType = Enums.Result.Error;
                        this.Message = Constants.ApplicationError;
                        this.ExcMessage = ExcMsg;
                    }
                }
            }
        }

        #endregion

        #region Load

        /// <summary>
        /// InitLists requests go to the leave-summary DAO, with the call chosen by
        /// DaoOperationType. ViewHandler with LoadAttendanceRecord reads one attendance time record
        /// by PID. Names that match nothing leave DataSource and ResultType as they were.
        /// </summary>
        void IModel.Load(object c)
        {
            if (c is HybridDictionary)
            {
                this.Hash = (HybridDictionary)c;
                if (ValueConverter.Str(this.Hash["ModelOperationType"]) == "InitLists")
                {
                    IDao objAttendanceInOut = (EasyPay.Model.DAO.IDao)ObjectFactory.CreateObject(Constants.AttendanceLeaveSummaryStore);

                    // Most branches make the same SelectData call with the same Hash. They differ
                    // only in which operation names they accept, and the DAO receives the name
                    // inside Hash.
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
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceDetailsSummary")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetData2Display")
                    {
                        // SelectData's table is handed to the static
                        // AttendanceLeaveSummaryStore.GetData2Display, so DataSource holds what
                        // that method returns, not the query table itself.
                        DataTable dt = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.DataSource = AttendanceLeaveSummaryStore.GetData2Display(dt);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetEmployeeSalaryDaysDetails")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetEmployeeSalaryDetails")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetAttendanceCount")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }
                    else if (ValueConverter.Str(this.Hash["DaoOperationType"]) == "GetleaveTypeCount")
                    {
                        this.DataSource = objAttendanceInOut.SelectData(this.Hash, out this.ExcMessage);
                        this.ResultType = Enums.Result.Success;
                    }

                    // This check follows the whole chain, so an error text from any branch above
                    // overrides the Success that branch set.
                    if (!ValueConverter.IsEmpty(ExcMessage))
                    {
                        this.Message = Constants.ApplicationError;
                        this.ResultType = Enums.Result.Error;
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

                            // The record is filled by PID and then evicted after being stored in
                            // DataSource, so the caller gets a copy that is detached from the
                            // session. A missing row throws and ends in the catch below.
                            objNH.Load(objAttendanceInOut, ValueConverter.Int(this.Hash["PID"]));
                            this.DataSource = objAttendanceInOut;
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

        void IModel.Delete(object c)
        {
        }

        #endregion
    }
}
