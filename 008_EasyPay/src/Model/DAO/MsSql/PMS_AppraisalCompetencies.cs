/*
 * Builds and runs the SQL for appraisal competency rows behind the IDao interface, reading every
 * input from a HybridDictionary whose "__Mode__" entry picks the statement. Every statement is
 * limited to the company in Users.CompanyID. All statements run through one shared MSDataTier
 * instance, and its error text comes back to the caller through err. SelectData, InsertData,
 * UpdateData and CheckRecordExist return null, 0 or false for any other argument type without
 * touching the database.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Data;
using System.Collections.Specialized;
using System.Data.SqlClient;

using DAL;
using Conversion;

namespace EasyPay.Model.DAO.MsSql
{
    public class PMS_AppraisalCompetencies : BaseDao, IDao
    {
        /// <summary>
        /// Data access object shared by every IDao method of this instance; each call sends it a
        /// finished SQL string.
        /// </summary>
        private MSDataTier objDataAccess = new MSDataTier();

        public PMS_AppraisalCompetencies()
        { }

        #region SelectData method


        DataTable IDao.SelectData(object args, out string err)
        {
            string Sql = string.Empty;
            err = string.Empty;
            if (args is HybridDictionary)
            {

                HybridDictionary objHD = (HybridDictionary)args;
                // "ALL" returns every column of every competency row of the company; "BYID"
                // returns one row by its PK_AppraisalCompetencyID, together with fields from its
                // appraisal header.
                if (ValueConverter.Str(objHD["__Mode__"]) == "ALL")
                    Sql = "select * from PMS_AppraisalCompetencies  where CompanyID=" + Users.CompanyID;
                else if (ValueConverter.Str(objHD["__Mode__"]) == "BYID")
                    Sql = "select A.PK_GradeCompetencyID, A.LinkNo, A.ObjectiveDetails, A.Weightage, A.Target, A.ActualResults, " +
                          "Convert(numeric(14,2), A.AchievedRating) AS  AchievedRating , A.FK_CompanyID, A.PK_AppraisalCompetencyID, " +
                          "B.AppraisalNo, B.FK_EmployeeID, B.BelowTrailMustConfirm, B.BelowTrailMayExtend, B.PMSRatingBasisID From " +
                          "PMS_AppraisalCompetencies A Left Join PMS_AppraisalHeader B On A.FK_companyID =B.FK_CompanyID And " +
                          "B.PK_AppraisalHeaderID=A.FK_AppraisalHeaderID where A.PK_AppraisalCompetencyID = " +
                          ValueConverter.DBInt(objHD["PK_AppraisalCompetencyID"]) + " And A.CompanyID=" + Users.CompanyID;

                return objDataAccess.ExecuteDataTable(Sql, out err);
            }
            // Any argument that is not a HybridDictionary yields null rather than an empty table.
            return null;
        }
        #endregion

        #region InsertData Method

        int IDao.InsertData(object args, out string err)
        {
            err = string.Empty;
            string Sql = string.Empty;
            int ReturnValue = 0;
            if (args is HybridDictionary)
            {

                HybridDictionary objHD = (HybridDictionary)args;

                //----INSERT
                if (ValueConverter.Str(objHD["__Mode__"]) == "__INSERT__")
                {
                    Sql = "Insert into dbo.PMS_AppraisalCompetencies(fk_CompanyID," +
                          " LinkNo, ObjectiveDetails , Weightage, FK_AppraisalHeaderID ) values (" +
                          Users.CompanyID + "," + ValueConverter.StrDBSafe(objHD["LinkNo"]) + "," +
                          ValueConverter.StrDBSafe((objHD["ObjectiveDetails"])) + "," +
                          ValueConverter.Dbl(objHD["Weightage"]) + "," +
                          ValueConverter.DBInt(objHD["FK_AppraisalHeaderID"]) +
                          ") ;";
                    // The insert and SELECT scope_identity() go out as one batch, so the scalar
                    // read back is the identity value of the row just inserted.
                    Sql += "SELECT scope_identity();";                  
                }

                // The scalar is converted to int, so the caller receives the new
                // PK_AppraisalCompetencyID.
                ReturnValue = ValueConverter.Int(objDataAccess.GetExecuteScalar(Sql, out err));
                return ReturnValue;

            }
            return 0;
        }

        #endregion InsertData Method

        #region UpdateData Method

        int IDao.UpdateData(object args, out string err)
        {
            err = string.Empty;
            string Sql = string.Empty;
            int ReturnValue = 0;

            //------------ From User intrerface to Dictionary-------------------
            if (args is HybridDictionary)
            {

                HybridDictionary objHD = (HybridDictionary)args;

                //----Update
                if (ValueConverter.Str(objHD["__Mode__"]) == "__UPDATE__")
                {
                    // Only LinkNo, ObjectiveDetails and Weightage are changed; the company and the
                    // appraisal header link stay as they were at insert.
                    Sql = "UPDATE PMS_AppraisalCompetencies SET " +
                          " LinkNo = " + ValueConverter.StrDBSafe(objHD["LinkNo"]) +
                          ", ObjectiveDetails = " + ValueConverter.StrDBSafe((objHD["ObjectiveDetails"])) +
                          ", Weightage = " + ValueConverter.Dbl(objHD["Weightage"]) +
                          " WHERE PK_AppraisalCompetencyID=" + ValueConverter.DBInt(objHD["PK_AppraisalCompetencyID"]) + " And CompanyID=" + Users.CompanyID;
                    
                }

                // A positive result from UpdateDB is swapped for the record's own ID, so the
                // caller gets the key back; zero or a negative value is returned unchanged.
                ReturnValue = objDataAccess.UpdateDB(Sql, out err);
                if (ReturnValue > 0)
                    ReturnValue = ValueConverter.Int(objHD["PK_AppraisalCompetencyID"]);

                return ReturnValue;

            }
            return 0;
        }
        #endregion UpdateData Method

        #region DeleteData Method
        int IDao.DeleteData(object args, out string err)
        {
            err = string.Empty;
            //------------ From User intrerface to Dictionary-------------------
            HybridDictionary objHD = (HybridDictionary)args;
            string Sql = string.Empty;

            if (ValueConverter.Str(objHD["__Mode__"]) == "__DELETE__")
            {
                Sql = "Delete From PMS_AppraisalCompetencies Where PK_AppraisalCompetencyID = " + ValueConverter.DBInt(objHD["PK_AppraisalCompetencyID"]) +
                      " And CompanyID = " + Users.CompanyID;

            }

            // Unlike UpdateData, the result of UpdateDB is returned as is, not replaced by the ID.
            return objDataAccess.UpdateDB(Sql, out err);
        }
        #endregion DeleteData Method

        #region CheckRecordExist method

        bool IDao.CheckRecordExist(object args, out string err)
        {
            err = string.Empty;
            if (args is HybridDictionary)
            {
                HybridDictionary objHD = (HybridDictionary)args;
                string Sql = string.Empty;
                // An answer is only given in "__DELETE__" mode, so the check serves to confirm the
                // row exists before it is removed; any other mode gives false.
                if (ValueConverter.Str(objHD["__Mode__"]) == "__DELETE__")
                {
                    Sql = "SELECT PK_AppraisalCompetencyID FROM PMS_AppraisalCompetencies WHERE PK_AppraisalCompetencyID=" + ValueConverter.DBInt(objHD["PK_AppraisalCompetencyID"]) +
                          " And CompanyID = " + Users.CompanyID;
                    // The result of checkloginexist for this single-column lookup is the method's
                    // answer.
                    return objDataAccess.checkloginexist(Sql, out err);
                }
            }
            return false;
        }
        #endregion CheckRecordExist method
    }
}
