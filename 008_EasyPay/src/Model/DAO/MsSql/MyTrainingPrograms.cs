/*
 * Reads and changes training requests (MW_TRN_TrainingRequest) through the IDao interface,
 * building SQL as text for one MSDataTier instance. Each call takes a HybridDictionary: "Function"
 * picks the query, and for participation lists "UG" picks the filter. Most queries are limited to
 * Users.CompanyID and some also to the logged-in user or employee. The DataSet queries send
 * several SELECT statements in one batch, and the tables come back in statement order. Insert runs
 * a statement supplied by the caller rather than one built here.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DAL;
using EasyPay.Model.DAO;

namespace EasyPay.Model.DAO.MsSql
{
    public class MyTrainingPrograms : BaseDao, IDao
    {
        #region Members
        /// <summary>
        /// Data tier shared by all methods on this instance.
        /// </summary>
        MSDataTier dt = new MSDataTier();
        #endregion

        #region Constructor
        public MyTrainingPrograms() { }
        #endregion

        #region IDao Members

        /// <summary>
        /// Starts from a base query that every Function can use, then either appends conditions to
        /// it or replaces it completely. If the Function matches no branch, the base query runs as
        /// built, with only the company filter and no ORDER BY. A criteria object that is not a
        /// HybridDictionary gives null.
        /// </summary>
        DataTable IDao.SelectData(object criteria, out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;

                // Base columns: every request column, an empty Comp column, Status1 holding a lock
                // image path when PayrollAutogen is 1, and TrnOutcome, looked up from MW_Values
                // through ClassOutcomeId.
                strSQL = "Select *, '' as Comp, CASE WHEN PayrollAutogen=1 THEN 'images/Lock.gif' ELSE '' END AS Status1 " +
                            ", (SELECT ClassAttendance FROM MW_Values WHERE MW_Values.ValueId= MW_TRN_TrainingRequest.ClassOutcomeId) as TrnOutcome ";
                // Confirmed counts a request's applications. When UG is "1" it counts those with
                // ManagerConfirm=1; for every other UG value it counts those with ApproveCommit=1.
                strSQL += ", (SELECT COUNT(TrainingAppIntId) FROM MW_TRN_TrainingApplication WHERE MW_TRN_TrainingApplication.TrainingRequestId= MW_TRN_TrainingRequest.TrainingRequestId";
                if (ValueConverter.Str(objCriteria["UG"]) == "1")
                    strSQL += " AND MW_TRN_TrainingApplication.ManagerConfirm=1";
                else
                    strSQL += " AND MW_TRN_TrainingApplication.ApproveCommit=1";

                // The subquery is closed only here, after the UG-dependent condition has been
                // appended.
                strSQL += ") as Confirmed FROM MW_TRN_TrainingRequest";

                // For UG "1" the employee table is joined on AddUser = UserId. SELECT * then also
                // returns employee columns, and requests whose AddUser has no employee row are
                // dropped.
                if (ValueConverter.Str(objCriteria["UG"]) == "1")
                {
                    strSQL+= " INNER JOIN MW_HRMS_Employee ON MW_TRN_TrainingRequest.AddUser = MW_HRMS_Employee.UserId";
                }

                // Every appending branch below starts with AND, so this WHERE must stay the last
                // clause added before them.
                strSQL+= " WHERE MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID;

                // UG "0", "1" and "9" append to the base query. UG "2" to "8" discard it and use
                // plain SELECT * queries for the logged-in employee, without the Confirmed or
                // TrnOutcome columns.
                if (ValueConverter.Str(objCriteria["Function"]) == "GetByMyparticipation")
                {
                    if (ValueConverter.Str(objCriteria["UG"]) == "0")
                    {
                        // Keeps requests with no project (ProjectId 0) and requests whose project
                        // has the logged-in employee on its team.
                        strSQL += " AND (MW_TRN_TrainingRequest.ProjectId = 0" +
                                    " OR EXISTS(SELECT MW_HRMS_ProjectTeam.ProjectTeamId " +
                                    "FROM MW_HRMS_ProjectTeam " +
                                    "WHERE MW_HRMS_ProjectTeam.EmployeeId = " + Users.LoginEmployeeId + " " +
                                    "AND MW_HRMS_ProjectTeam.ProjectId = MW_TRN_TrainingRequest.ProjectId))" +
                                    " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "1")
                    {
                        // Keeps requests the current user added or that belong to the logged-in
                        // employee.
                        strSQL += " AND (MW_TRN_TrainingRequest.AddUser = " + Users.UserID +
                                    " OR MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    ") ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "2")
                    {
                        // UG "2" and "3" match Status 4 and 5 respectively, each with Approval1 =
                        // 0, and leave out requests the current user added.
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status = 4 AND MW_TRN_TrainingRequest.Approval1 = 0 AND MW_TRN_TrainingRequest.AddUser <> " + Users.UserID +
                                    " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "3")
                    {
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status = 5 AND MW_TRN_TrainingRequest.Approval1 = 0 AND MW_TRN_TrainingRequest.AddUser <> " + Users.UserID +
                                    " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "4")
                    {
                        // UG "4" and "5" match on Status groups only (1,2 and 3,6), with no
                        // approval or AddUser condition.
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status IN (1,2) ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "5")
                    {
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status IN (3,6) ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "6")
                    {
                        // UG "6" to "8" repeat the status filters of "4", "5" and "2" for
                        // ParticipantSource 3 only. The UG "8" branch has no Approval1 or AddUser
                        // condition.
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.ParticipantSource = 3 AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status IN (1,2) ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "7")
                    {
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.ParticipantSource = 3 AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status IN (3,6) ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "8")
                    {
                        strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.ParticipantSource = 3 AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID +
                                    " AND MW_TRN_TrainingRequest.EmployeeId = " + Users.LoginEmployeeId +
                                    " AND MW_TRN_TrainingRequest.Status = 4 ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                    else if (ValueConverter.Str(objCriteria["UG"]) == "9")
                    {
                        // Like UG "0", but without the ProjectId = 0 case, so only requests on the
                        // employee's project teams remain.
                        strSQL += " AND EXISTS(SELECT MW_HRMS_ProjectTeam.ProjectTeamId " +
                                    "FROM MW_HRMS_ProjectTeam " +
                                    "WHERE MW_HRMS_ProjectTeam.EmployeeId = " + Users.LoginEmployeeId + " " +
                                    "AND MW_HRMS_ProjectTeam.ProjectId = MW_TRN_TrainingRequest.ProjectId)" +
                                    " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC";
                    }
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetById")
                {
                    // Replaces the base query, so a single-request lookup does not return the
                    // extra Comp, Status1, TrnOutcome or Confirmed columns.
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE TrainingRequestId = " + ValueConverter.Int(objCriteria["id"]) +
                                " AND CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetByOpenExternalNomination")
                {
                    // Open external nominations: Status 1 or 2 with ParticipantSource 3, across
                    // the whole company and with no per-user filter.
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest" +
                                " WHERE MW_TRN_TrainingRequest.Status in (1,2)" +
                                " AND MW_TRN_TrainingRequest.ParticipantSource=3" +
                                " AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetbyMyPendingAuthorization")
                {
                    // Three cases count as pending: Status 4 with Approval1 0; Status 5 with
                    // Approval1 0 and Approval2 0 or NULL; Status 3 with Status2 2 and Approval1
                    // 0. The DataSet version below also accepts Status 6 in the third case.
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest" +
                             " WHERE ((MW_TRN_TrainingRequest.Status = 4" +
                             " and MW_TRN_TrainingRequest.Approval1 = 0) or " +
                             "(MW_TRN_TrainingRequest.Status = 5 and " +
                             "MW_TRN_TrainingRequest.Approval1 = 0 and " +
                                 "(MW_TRN_TrainingRequest.Approval2 = 0 or MW_TRN_TrainingRequest.Approval2 IS NULL))" +
                                 " or (MW_TRN_TrainingRequest.Status = 3 and " +
                                 "MW_TRN_TrainingRequest.Status2 = 2 and MW_TRN_TrainingRequest.Approval1 = 0))" +
                             " AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetByUser")
                {
                    // AddUser is compared with Users.UserID, not with the employee id.
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE MW_TRN_TrainingRequest.AddUser = " + Users.UserID +
                                " AND CompanyID = " + Users.CompanyID;
                }

                // All branches run through this one call.
                return dt.ExecuteDataTable(strSQL, out strErr);
            }
            else
                return null;
        }

        /// <summary>
        /// Returns several tables per call. GetByMyparticipation gives requests, project team rows
        /// and MW_Values rows, in that order. GetbyTrainingPendingAuthorization gives requests,
        /// employees and payroll periods. GetById gives the request, plus two lookup tables when
        /// asked for.
        /// </summary>
        DataSet IDao.SelectDataSet(
             object criteria,
             out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;

            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "GetByMyparticipation")
                {
                    if (ValueConverter.Str(objCriteria["UG"]) == "0")
                    {
                        // Only UG "0" builds a query here. When Users.DoNoShowIfNoProject_TRN is
                        // true, requests with ProjectId 0 are left out; otherwise the OR clause
                        // keeps them. Team membership is not checked in SQL.
                        strSQL = "Select *, '' as Comp, CASE WHEN PayrollAutogen=1 THEN 'images/Lock.gif' ELSE '' END AS Status1" +
                                 " FROM MW_TRN_TrainingRequest WHERE (MW_TRN_TrainingRequest.ProjectId <> 0" +
                                 (Users.DoNoShowIfNoProject_TRN ? string.Empty : " OR MW_TRN_TrainingRequest.ProjectId = 0") + ")";
                        strSQL += " AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID;
                        // The semicolon ends the request query so the next SELECT returns a second
                        // table: every project team row of the company.
                        strSQL += " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC;" +
                                  " SELECT * FROM MW_HRMS_ProjectTeam WHERE CompanyID = " + Users.CompanyID;
                        strSQL += "; SELECT * FROM MW_Values WHERE CompanyID = " + Users.CompanyID;
                    }
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetbyTrainingPendingAuthorization")
                {
                    // Same pending cases as GetbyMyPendingAuthorization, except that the third
                    // case accepts Status 3 or 6.
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest" +
                             " WHERE ((MW_TRN_TrainingRequest.Status = 4" +
                             " and MW_TRN_TrainingRequest.Approval1 = 0) or" +
                             " (MW_TRN_TrainingRequest.Status = 5 and" +
                             " MW_TRN_TrainingRequest.Approval1 = 0 and" +
                             " (MW_TRN_TrainingRequest.Approval2 = 0 or MW_TRN_TrainingRequest.Approval2 IS NULL))" +
                             " or (MW_TRN_TrainingRequest.Status IN (3,6) and" +
                             " MW_TRN_TrainingRequest.Status2 = 2 and MW_TRN_TrainingRequest.Approval1 = 0))" +
                             " AND MW_TRN_TrainingRequest.CompanyID = " + Users.CompanyID;
                    // The ORDER BY has to come before the semicolon, so it sorts the request table
                    // and not the employee or payroll period tables that follow.
                    strSQL += " ORDER BY MW_TRN_TrainingRequest.TrainingRequestId DESC;" +
                              " SELECT * FROM MW_HRMS_Employee WHERE CompanyID = " + Users.CompanyID;
                    strSQL += "; SELECT * FROM MW_HRMS_PayrollPeriod WHERE CompanyID = " + Users.CompanyID;
                }
                else if (ValueConverter.Str(objCriteria["Function"]) == "GetById")
                {
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest WHERE TrainingRequestId = " + ValueConverter.Int(objCriteria["id"]) +
                                 " AND CompanyID = " + Users.CompanyID;
                    // Details is compared after ToLower, so "True" and "TRUE" also add nomination
                    // categories and trainers as the second and third tables.
                    if (ValueConverter.Str(objCriteria["Details"]).ToLower() == "true")
                    {
                        strSQL += "; SELECT * FROM MW_TRN_NominationCategory WHERE CompanyID = " + Users.CompanyID;
                        strSQL += "; SELECT * FROM MW_HRMS_TrainingRequestTrainer WHERE CompanyID = " + Users.CompanyID;
                    }
                }
            }

            return dt.ExecuteDataSet(strSQL, out strErr);
        }

        /// <summary>
        /// Runs the text in the "qry" entry unchanged when Function is "Insert" and returns
        /// UpdateDB's result. The caller must therefore write the complete statement, including any
        /// CompanyID value.
        /// </summary>
        int IDao.InsertData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            int ret = 0;

            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                if (ValueConverter.Str(objCriteria["Function"]) == "Insert")
                {
                    string strSQL = ValueConverter.Str(objCriteria["qry"]);

                    ret = dt.UpdateDB(strSQL, out strErr);
                    return ret;
                }
            }

            return 0;
        }
        int IDao.UpdateData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            string strSQL = string.Empty;
            int ret = 0;

            if (criteria is HybridDictionary)
            {
                ret = dt.UpdateDB(strSQL, out strErr);
                return ret;
            }

            return 0;
        }

        /// <summary>
        /// Deletes one request by id within the current company when Function is "Delete".
        /// </summary>
        int IDao.DeleteData(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            // Unlike the other methods, there is no type check: criteria must be a non-null
            // HybridDictionary, or the cast or the indexer throws.
            HybridDictionary objCriteria = (HybridDictionary)criteria;
            string strSQL = string.Empty;

            if (ValueConverter.Str(objCriteria["Function"]) == "Delete")
            {
                strSQL = "DELETE FROM MW_TRN_TrainingRequest " +
                            "WHERE TrainingRequestId = " + ValueConverter.Int(objCriteria["id"]) +
                            " AND CompanyID = " + Users.CompanyID;
            }

            return dt.UpdateDB(strSQL, out strErr);
        }

        /// <summary>
        /// Returns checkloginexist's result for a lookup by TrainingRequestId within the current
        /// company. Returns false when criteria is not a dictionary or Function is not
        /// "checkExistence".
        /// </summary>
        bool IDao.CheckRecordExist(
            object criteria,
            out string strErr)
        {
            strErr = string.Empty;
            if (criteria is HybridDictionary)
            {
                HybridDictionary objCriteria = (HybridDictionary)criteria;
                string strSQL = string.Empty;

                if (ValueConverter.Str(objCriteria["Function"]) == "checkExistence")
                {
                    strSQL = "SELECT * FROM MW_TRN_TrainingRequest" +
                                " WHERE CompanyID = " + Users.CompanyID +
                                " AND TrainingRequestId =" + ValueConverter.Int(objCriteria["id"]);
                    return dt.checkloginexist(strSQL, out strErr);
                }
            }

            return false;
        }
        #endregion
    }
}
