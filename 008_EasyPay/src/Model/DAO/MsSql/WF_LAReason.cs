/*
 * Reads, inserts, updates, soft-deletes and duplicate-checks rows of WF_SCH_LATRANS_MON_CONFIG,
 * and runs two lookups against timetable and working-group tables. Each IDao method receives a
 * HybridDictionary; most branch on its "QueryMode" key, while CheckRecordExist branches on an
 * Enums.CRUDMode value. SQL is assembled as text, scoped to Users.CompanyID where the code adds
 * that filter, and run through the class's own MSDataTier instance. Inserts create rows with
 * LA_RECORD_STATUS=-1, which the listing query shows as 'Active', and IS_DELETED=0; deletes only
 * flip IS_DELETED to 1.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using DAL;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using System.Security.Cryptography;





namespace EasyPay.Model.DAO.MsSql
{
    public class WF_LAReason : BaseDao, IDao
    {

        #region Properties

        #endregion Properties
        /// <summary>
        /// Every method in this class runs its SQL through this per-instance MSDataTier rather than
        /// dataTier.
        /// </summary>
        MSDataTier ms = new MSDataTier();

        #region Constructors
        public WF_LAReason()
        {

        }

        #endregion Constructors
        #region IDao Members

        /// <summary>
        /// Returns null when obj is not a HybridDictionary; with an unrecognised QueryMode, sql
        /// stays empty and is still passed to ExecuteDataTable.
        /// </summary>
        System.Data.DataTable IDao.SelectData(object obj, out string errMsg)
        {
            string sql = string.Empty;
            errMsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary schema = (HybridDictionary)obj;
                if (ValueConverter.Str(schema["QueryMode"]) == "LoadLATransMonConfigAll")
                {
                    // The aliases become the result's column headings; the 1/0 flags are rendered
                    // as Yes/No, the status -1 as Active, and ADDED_DATE as text in SQL Server
                    // style 105 (dd-mm-yyyy).
                    sql = "SELECT LATM.UNIQUE_ID AS 'Unique ID', LATM.LA_CODE AS 'LA Code', (CASE WHEN LATM.LATRANS_TIMETABLE=1 THEN 'Yes' ELSE 'No' END) AS 'Time Table', (CASE WHEN LATM.LATRANS_LAMODULE=1 THEN 'Yes' ELSE 'No' END) AS 'Leave Condition', LATM.EMP_GROUP AS 'Emp Group Type', LATM.EMP_OTHERCONDITION AS 'Emp Other Condition', LATM.LA_REASON AS 'Reason', (CASE WHEN LATM.LA_RECORD_STATUS=-1 THEN 'Active' ELSE 'InActive' END) AS 'Is Active'"
                        + ", LATM.ADDED_BY as 'Added By', CONVERT(VARCHAR,LATM.ADDED_DATE,105) as 'Added Date' FROM WF_SCH_LATRANS_MON_CONFIG LATM WHERE LATM.IS_DELETED=0 and LATM.COMPANY_ID=" + Users.CompanyID;
                    // SearchMode "True" rebuilds the same query with one extra filter,
                    // LA_RECORD_STATUS=-1, so only active rows are listed.
                    if (ValueConverter.Str(schema["SearchMode"]) == "True")
                    {
                        sql = "SELECT LATM.UNIQUE_ID AS 'Unique ID', LATM.LA_CODE AS 'LA Code', (CASE WHEN LATM.LATRANS_TIMETABLE=1 THEN 'Yes' ELSE 'No' END) AS 'Time Table', (CASE WHEN LATM.LATRANS_LAMODULE=1 THEN 'Yes' ELSE 'No' END) AS 'Leave Condition', LATM.EMP_GROUP AS 'Emp Group Type', LATM.EMP_OTHERCONDITION AS 'Emp Other Condition', LATM.LA_REASON AS 'Reason', (CASE WHEN LATM.LA_RECORD_STATUS=-1 THEN 'Active' ELSE 'InActive' END) AS 'Is Active'"
                            + ", LATM.ADDED_BY as 'Added By', CONVERT(VARCHAR,LATM.ADDED_DATE,105) as 'Added Date' FROM WF_SCH_LATRANS_MON_CONFIG LATM WHERE LATM.IS_DELETED=0 and LATM.COMPANY_ID=" + Users.CompanyID + " AND LATM.LA_RECORD_STATUS=-1";
                    }
                }
                else if (ValueConverter.Str(schema["QueryMode"]) == "CheckTimetableExist")
                {
                    sql = "Select * From WF_SCH_TIMETABLE as tb Where tb.SCHEMA_SEQNO=" + ValueConverter.Int(schema["SchEmaSeqNo"]);
                    // Only the "Update" variant adds the company filter; otherwise the match is by
                    // SCHEMA_SEQNO across all companies.
                    if ((ValueConverter.Str(schema["ExistMode"]) == "Update"))
                    {
                        sql = "Select * From WF_SCH_TIMETABLE as tb Where tb.SCHEMA_SEQNO=" + ValueConverter.Int(schema["SchEmaSeqNo"]) + " AND COMPANY_ID=" + Users.CompanyID;
                    }

                }
                else if (ValueConverter.Str(schema["QueryMode"]) == "CheckworkingGroupTypeExist")
                {
                    // Returns the whole working-group type table; no key or company filter is
                    // applied.
                    sql = "Select * From WF_WORKINGGROUP_TYPEMST as tb";

                }

                return ms.ExecuteDataTable(sql, out errMsg);

            }
            return null;
        }
        /// <summary>
        /// Returns the new row's identity, read through GetExecuteScalar and ValueConverter.Int;
        /// with an unrecognised QueryMode, the empty sql is still executed.
        /// </summary>
        int IDao.InsertData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string sql = string.Empty;
            int retInsertSeqNo = 0;
            if (obj is HybridDictionary)
            {
                HybridDictionary htInsert = (HybridDictionary)obj;
                if (ValueConverter.Str(htInsert["QueryMode"]) == "LATransConfigMonInsert")
                {
                    // Text values are passed through StrDBSafe and quoted, ADDED_DATE comes from
                    // the server's getdate(), and the row starts active (-1) and not deleted (0).
                    sql += @"INSERT INTO [WF_SCH_LATRANS_MON_CONFIG](LA_REASON,COMPANY_ID,ADDED_DATE
                                 ,LA_RECORD_STATUS,IS_DELETED)"
                        + " VALUES('" + ValueConverter.StrDBSafe(htInsert["LAREASON"]) + "'," + Users.CompanyID + ",getdate(),-1,0)";
                    // The trailing SELECT runs in the same batch, so the scalar result is the
                    // identity created by this INSERT's scope; the other branch omits the CAST,
                    // but both results go through ValueConverter.Int.
                    sql += " SELECT CAST(SCOPE_IDENTITY()  AS INT)";
                }
                else if (ValueConverter.Str(htInsert["QueryMode"]) == "CLATIInsertTrans")
                {
                    sql += @"INSERT INTO [WF_SCH_LATRANS_MON_CONFIG](LA_CODE,LATRANS_TIMETABLE,COMPANY_ID,ADDED_BY,ADDED_DATE
                                 ,LA_RECORD_STATUS,IS_DELETED)"
                        + " VALUES('" + ValueConverter.StrDBSafe(htInsert["LACode"]) + "','" + ValueConverter.StrDBSafe(htInsert["YorN"]) + "'," + Users.CompanyID + ",'" + ValueConverter.StrDBSafe(htInsert["AddedBy"]) + "',getdate(),-1,0)";
                    sql += " SELECT SCOPE_IDENTITY()";
                }

            }
            retInsertSeqNo = ValueConverter.Int(ms.GetExecuteScalar(sql, out errMsg));
            return retInsertSeqNo;
        }

        /// <summary>
        /// Returns the UpdateDB result. Both modes also reset LA_RECORD_STATUS to -1 and stamp
        /// MODIFIED_DATE, so editing a row makes it active again.
        /// </summary>
        int IDao.UpdateData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            string sql = string.Empty;
            int retInsertSeqNo = 0;

            if (obj is HybridDictionary)
            {
                HybridDictionary htUpdated = (HybridDictionary)obj;
                if (ValueConverter.Str(htUpdated["QueryMode"]) == "ConfigLATransmonUpdate")
                {
                    sql = @"UPDATE WF_SCH_LATRANS_MON_CONFIG SET LA_REASON='" + ValueConverter.StrDBSafe(htUpdated["LA_REASON"]) + "',LA_RECORD_STATUS=-1,MODIFIED_DATE=GETDATE()"
                        + " WHERE UNIQUE_ID=" + ValueConverter.Int(htUpdated["UniqueID"]);
                }
                else if (ValueConverter.Str(htUpdated["QueryMode"]) == "LATransConfUpdateTimetable")
                {
                    sql = @"UPDATE WF_SCH_LATRANS_MON_CONFIG SET LA_CODE='" + ValueConverter.StrDBSafe(htUpdated["LA_CODE"]) + "',LATRANS_TIMETABLE='" + ValueConverter.StrDBSafe(htUpdated["LATRANS_TIMETABLE"]) + "',MODIFIED_DATE=GETDATE(),LA_RECORD_STATUS=-1"
                        + " WHERE UNIQUE_ID=" + ValueConverter.Int(htUpdated["UniqueID"]) + ";";
                }
                    
                
            }
            retInsertSeqNo = ms.UpdateDB(sql, out errMsg);
            return retInsertSeqNo;


        }
        /// <summary>
        /// obj is cast without an is-check, so any argument that is not a HybridDictionary throws
        /// InvalidCastException.
        /// </summary>
        int IDao.DeleteData(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            HybridDictionary htDelete = (HybridDictionary)obj;
            string sql = string.Empty;
            if (ValueConverter.Str(htDelete["QueryMode"]) == "LATransMonConfDel")
            {

            // ParMode is compared case-insensitively through ToLower; both branches mark the same
            // UNIQUE_ID deleted and differ only in the trailing semicolon.
            if (ValueConverter.Str(htDelete["ParMode"]).ToLower() == "Update".ToLower())
            {
                sql = "Update WF_SCH_LATRANS_MON_CONFIG SET IS_DELETED=1 WHERE UNIQUE_ID=" + ValueConverter.Int(htDelete["UniqueID"]) + ";";
            }
            else
            {
                sql = "Update WF_SCH_LATRANS_MON_CONFIG SET IS_DELETED=1 WHERE UNIQUE_ID=" + ValueConverter.Int(htDelete["UniqueID"]);
            }
            }
          // Also reached when QueryMode is not "LATransMonConfDel", in which case an empty sql
          // string is sent to UpdateDB.
          return ms.UpdateDB(sql, out errMsg);
        }
        /// <summary>
        /// The "CRUDMode" entry must hold an Enums.CRUDMode value, because it is unboxed directly;
        /// a HybridDictionary with neither Insert nor Update leaves sql empty for checkloginexist.
        /// </summary>
        bool IDao.CheckRecordExist(object obj, out string errMsg)
        {
            errMsg = string.Empty;
            if (obj is HybridDictionary)
            {
                HybridDictionary htCheckExist = (HybridDictionary)obj;
                string sql = string.Empty;
                if ((Enums.CRUDMode)htCheckExist["CRUDMode"] == Enums.CRUDMode.Insert)
                {
                    sql = "SELECT * FROM WF_SCH_LATRANS_MON_CONFIG WHERE IS_DELETED=0 AND LA_REASON='" + ValueConverter.StrDBSafe(htCheckExist["LA_REASON"]) + "' AND COMPANY_ID=" + Users.CompanyID;
                }
                else if ((Enums.CRUDMode)htCheckExist["CRUDMode"] == Enums.CRUDMode.Update)
                {
                    // Update mode excludes the row being edited. For example, saving UniqueID 7
                    // with reason "Late" finds only other live rows in the same company with that
                    // reason, so the row never matches itself.
                    sql = "SELECT * FROM WF_SCH_LATRANS_MON_CONFIG WHERE IS_DELETED=0 AND LA_REASON='" + ValueConverter.StrDBSafe(htCheckExist["LA_REASON"]) + "' AND UNIQUE_ID!=" + ValueConverter.Int(htCheckExist["UniqueID"]) + " AND COMPANY_ID=" + Users.CompanyID;

                }

                return ms.checkloginexist(sql, out errMsg);
            }
            return false;
        }

        #endregion IDao Members

    }
}
